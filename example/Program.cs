/*
 * Loads a word list from the file named by the first argument, one word per line, then checks each
 * further argument against it and prints either that it is spelled right or its suggestions with
 * their edit distances. SuggestingHelper wraps that single list in a DictionaryHelper with an
 * empty shared collection. Its GetSuggestions joins near-miss and sound-alike results and then
 * sorts them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Algorithms;
using DevExpress.XtraSpellChecker.Hunspell;
using DevExpress.XtraSpellChecker.Native;

namespace Example {
	class SuggestingHelper : DictionaryHelper {
		public SuggestingHelper(DictionaryCollection dictionaries, CultureInfo culture)
			: base(dictionaries, new DictionaryCollection(), culture, false) {
		}
		public SuggestionCollection GetSuggestions(string word) {
			SuggestionCollection suggestions = GetNearMissSuggestions(word, 2, 1000);
			GetDoubleMetaphoneSuggs(word, suggestions, 2, null);
			// Orders the joined results by edit distance, closest first, so suggestions from both
			// sources interleave by distance.
			Algorithms.QuickSort(suggestions, delegate(SuggestionBase x, SuggestionBase y) { return x.Distance.CompareTo(y.Distance); });
			return suggestions;
		}
	}

	class Program {
		static void Main(string[] args) {
			CultureInfo culture = new CultureInfo("en-US");
			SpellCheckerCustomDictionary dictionary = new SpellCheckerCustomDictionary(culture, "abcdefghijklmnopqrstuvwxyz".ToCharArray());
			using (FileStream stream = File.OpenRead(args[0])) {
				StreamIterator iterator = new StreamIterator(stream);
				List<byte> chunk;
				// The loop ends on an empty chunk, which the iterator returns once the stream is
				// exhausted.
				while ((chunk = iterator.GetBytesChunk(delegate(char c) { return c == '\n' || c == '\r'; })).Count > 0) {
					// Trim drops the line-end byte that the iterator leaves at the head of each
					// following chunk; a chunk that trims to nothing, such as a blank line, is
					// skipped.
					string word = Encoding.UTF8.GetString(chunk.ToArray()).Trim();
					if (word.Length > 0)
						dictionary.AddWord(word);
				}
			}
			DictionaryCollection dictionaries = new DictionaryCollection();
			dictionaries.Add(dictionary);
			SuggestingHelper helper = new SuggestingHelper(dictionaries, culture);
			for (int i = 1; i < args.Length; i++) {
				if (helper.FindWord(args[i])) {
					Console.WriteLine(args[i] + ": spelled right");
					continue;
				}
				StringBuilder line = new StringBuilder(args[i] + ":");
				foreach (SuggestionBase suggestion in helper.GetSuggestions(args[i]))
					line.Append(" " + suggestion.Suggestion + " (" + suggestion.Distance + ")");
				Console.WriteLine(line.ToString());
			}
		}
	}
}
