using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker {
	public class SuggestionCollection : List<SuggestionBase> {
		public bool Contains(string word) {
			foreach (SuggestionBase suggestion in this)
				if (suggestion.Suggestion == word)
					return true;
			return false;
		}
		/// <summary>
		/// Adds the suggestions whose word this collection does not hold yet.
		/// </summary>
		public void Merge(SuggestionCollection suggestions) {
			foreach (SuggestionBase suggestion in suggestions)
				if (!Contains(suggestion.Suggestion))
					Add(suggestion);
		}
	}
}
