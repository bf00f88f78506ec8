/*
 * Holds one suggested word, its edit distance from the checked word and its letter-overlap score,
 * all fixed at construction.
 */
namespace DevExpress.XtraSpellChecker {
	public class SuggestionBase {
		readonly string suggestion;
		readonly int distance;
		/// <summary>
		/// Ranges from 0 for the same letters to 1 when no letter is shared.
		/// </summary>
		readonly float indistinctDistance;
		public SuggestionBase(string suggestion, int distance, float indistinctDistance) {
			this.suggestion = suggestion;
			this.distance = distance;
			this.indistinctDistance = indistinctDistance;
		}
		public string Suggestion { get { return suggestion; } }
		public int Distance { get { return distance; } }
		public float IndistinctDistance { get { return indistinctDistance; } }
	}
}
