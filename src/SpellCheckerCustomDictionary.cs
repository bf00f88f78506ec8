/*
 * Keeps words in insertion order, with a set for exact, case-sensitive lookup and a map from each
 * word's primary sound-alike code to positions in that order. GetWordByIndex turns those positions
 * back into words, so the map and the list must grow together, as AddWord does.
 */
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraSpellChecker.Algorithms;

namespace DevExpress.XtraSpellChecker {
	public class SpellCheckerCustomDictionary : ISpellCheckerDictionary, IDoubleMetaphoneIndexesProvider {
		readonly CultureInfo culture;
		readonly char[] alphabetChars;
		readonly List<string> words = new List<string>();
		readonly HashSet<string> wordSet = new HashSet<string>();
		readonly Dictionary<Metaphone, List<int>> doubleMetaphoneIndexes = new Dictionary<Metaphone, List<int>>();
		readonly DoubleMetaphoneAlgorithm doubleMetaphoneAlgorithm = new DoubleMetaphoneAlgorithm();
		public SpellCheckerCustomDictionary(CultureInfo culture, char[] alphabetChars) {
			this.culture = culture;
			this.alphabetChars = alphabetChars;
		}
		public CultureInfo Culture { get { return culture; } }
		public char[] AlphabetChars { get { return alphabetChars; } }
		public Dictionary<Metaphone, List<int>> DoubleMetaphoneIndexes { get { return doubleMetaphoneIndexes; } }
		public bool FindWord(string word) {
			return wordSet.Contains(word);
		}
		public string GetWordByIndex(int index) {
			return words[index];
		}
		/// <summary>
		/// Adds a word once and indexes it under its primary sound-alike code.
		/// </summary>
		public void AddWord(string word) {
			// A repeated word returns here, so it is never indexed twice.
			if (!wordSet.Add(word))
				return;
			Metaphone primary, secondary;
			doubleMetaphoneAlgorithm.DoubleMetaphone(word, out primary, out secondary, culture);
			List<int> indexes;
			if (!doubleMetaphoneIndexes.TryGetValue(primary, out indexes)) {
				indexes = new List<int>();
				doubleMetaphoneIndexes.Add(primary, indexes);
			}
			// The index is taken before the append, so it equals the word's position: the first
			// word added is stored at 0.
			indexes.Add(words.Count);
			words.Add(word);
		}
	}
}
