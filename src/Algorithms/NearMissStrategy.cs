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
			foreach (OperationBase operation in operations) {
				if (watch.ElapsedMilliseconds > timeOut)
					break;
				foreach (string candidat in operation.Execute(word)) {
					int candidatDistance = LevenshteinAlgorithm.CalcDistance(word, candidat, dictionary.Culture);
					if (candidatDistance <= distance && !suggestions.Contains(candidat))
						suggestions.Add(new SuggestionBase(candidat, candidatDistance, IndistinctComparer.Compare(word, candidat)));
				}
			}
			return suggestions;
		}
	}
}
