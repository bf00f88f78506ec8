/*
 * Turns a word into scored suggestions: each operation proposes dictionary words, and a word is
 * kept if its Levenshtein distance is within the limit and it is not already present.
 */
using System.Diagnostics;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public class NearMissStrategy {
		readonly ISpellCheckerDictionary dictionary;
		readonly OperationBase[] operations;
		public NearMissStrategy(ISpellCheckerDictionary dictionary) {
			this.dictionary = dictionary;
			this.operations = new OperationBase[] { new InterchangeTwoLetters(dictionary) };
		}
		/// <summary>
		/// Suggests each found candidate once, up to distance edits away; no operation is
		/// started once timeOut milliseconds have passed.
		/// </summary>
		public SuggestionCollection GetSuggestions(string word, int distance, int timeOut) {
			SuggestionCollection suggestions = new SuggestionCollection();
			Stopwatch watch = Stopwatch.StartNew();
			// The clock is checked only before an operation starts, so an operation already
			// running is never cut short.
			foreach (OperationBase operation in operations) {
				if (watch.ElapsedMilliseconds > timeOut)
					break;
				foreach (string candidate in operation.Execute(word)) {
					// A swap of two letters costs 2 here, so "teh" reaches "the" only with a
					// distance of 2 or more.
					int candidateDistance = LevenshteinAlgorithm.CalcDistance(word, candidate, dictionary.Culture);
					if (candidateDistance <= distance && !suggestions.Contains(candidate))
						suggestions.Add(new SuggestionBase(candidate, candidateDistance, IndistinctComparer.Compare(word, candidate)));
				}
			}
			return suggestions;
		}
	}
}
