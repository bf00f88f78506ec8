/*
 * Builds one candidate for a position by swapping the character there with the next one. The last
 * position, or any position past it, yields null.
 */
namespace DevExpress.XtraSpellChecker.Algorithms {
	public class InterchangeTwoLetters : OperationBase {
		public InterchangeTwoLetters(ISpellCheckerDictionary dictionary)
			: base(dictionary) {
		}
		protected override string[] GenerateCandidats(string input, int position) {
			if (position >= input.Length - 1)
				return null;
			char[] chars = input.ToCharArray();
			char swap = chars[position];
			chars[position] = chars[position + 1];
			chars[position + 1] = swap;
			return new string[] { new string(chars) };
		}
	}
}
