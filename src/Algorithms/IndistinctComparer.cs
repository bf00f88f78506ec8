using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public static class IndistinctComparer {
		/// <summary>
		/// How unlike two words are with letter order ignored: 0 when they hold the same letters,
		/// 1 when they share none.
		/// </summary>
		public static float Compare(string first, string second) {
			List<char> letters = new List<char>(first.ToLowerInvariant());
			int shared = 0;
			foreach (char letter in second.ToLowerInvariant())
				if (letters.Remove(letter))
					shared++;
			return 1 - 2f * shared / (first.Length + second.Length);
		}
	}
}
