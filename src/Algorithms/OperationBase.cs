using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public abstract class OperationBase {
		readonly ISpellCheckerDictionary dictionary;
		protected OperationBase(ISpellCheckerDictionary dictionary) {
			this.dictionary = dictionary;
		}
		protected abstract string[] GenerateCandidats(string input, int position);
		/// <summary>
		/// Generates candidates at every position, the one past the last letter included, and
		/// returns those the dictionary finds.
		/// </summary>
		public List<string> Execute(string word) {
			List<string> result = new List<string>();
			for (int position = 0; position <= word.Length; position++) {
				string[] candidates = GenerateCandidats(word, position);
				if (candidates != null)
					foreach (string candidate in candidates)
						if (dictionary.FindWord(candidate))
							result.Add(candidate);
			}
			return result;
		}
	}
}
