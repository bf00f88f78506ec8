/*
 * Collects the dictionaries that fit a culture, builds an alphabet from the first one that
 * supplies alphabet chars, and answers lookups and suggestion requests over that set. The
 * constructor filters the own dictionaries, and the shared ones when useShared is set, into
 * Dictionaries. FindWord, the metaphone and near-miss searches, and AddWord all read that
 * collection. The near-miss search returns nothing until an alphabet exists.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraSpellChecker.Algorithms;
using System.Globalization;

namespace DevExpress.XtraSpellChecker.Native {
	public class DictionaryHelper {
		DictionaryCollection dictionaries;
		Alphabet alphabet;
		DoubleMetaphoneAlgorithm doubleMetaphoneAlgorithm;
		CultureInfo culture = CultureInfo.CurrentCulture;
		public DictionaryHelper(DictionaryCollection dictionaries, DictionaryCollection sharedDictionaries, CultureInfo culture, bool useShared) {
			this.culture = culture;
			PopulateDictionariesCollection(dictionaries, sharedDictionaries, useShared);
		}
		protected bool EmptyAlphabet { get { return this.Alphabet == null || this.Alphabet.Count == 0; } }
		public Alphabet Alphabet { get { return alphabet; } }
		public CultureInfo Culture { get { return culture; } }
		public DictionaryCollection Dictionaries {
			get {
				if (dictionaries == null)
					dictionaries = new DictionaryCollection();
				return dictionaries;
			}
		}
		protected virtual void PopulateDictionariesCollection(DictionaryCollection items, DictionaryCollection sharedDictionaries, bool useShared) {
			// Reading Dictionaries creates the collection on first use, and Clear makes a repeated
			// call start from empty.
			Dictionaries.Clear();
			PopulateDictionariesCollectionCore(items);
			if (useShared)
				PopulateDictionariesCollectionCore(sharedDictionaries);
		}
		void PopulateDictionariesCollectionCore(DictionaryCollection items) {
			// A dictionary is kept when its culture equals this culture or is invariant, and an
			// invariant helper culture keeps every dictionary. For example, an en-US helper keeps
			// en-US and invariant dictionaries but drops en-GB.
			for (int i = 0; i < items.Count; i++)
				if (items[i].Culture.Equals(Culture) || items[i].Culture.Equals(CultureInfo.InvariantCulture) || Culture.Equals(CultureInfo.InvariantCulture))
					AddDictionaryItem(items[i]);
		}
		protected virtual void AddDictionaryItem(ISpellCheckerDictionary dictionary) {
			Dictionaries.Add(dictionary);
			char[] fAlphabet = dictionary.AlphabetChars;
			// Only a dictionary with non-null alphabet chars, added while the alphabet is still
			// empty, builds it; later dictionaries leave it unchanged.
			if (CanCreateAlphabet(fAlphabet)) {
				CreateAlphabet(fAlphabet);
			}
		}
		protected bool CanCreateAlphabet(char[] alphabet) {
			return EmptyAlphabet && alphabet != null;
		}
		protected virtual void CreateAlphabet(char[] fAlphabet) {
			alphabet = new Alphabet();
			alphabet.AddRange(fAlphabet);
		}
		public virtual bool FindWord(string word) {
			foreach (ISpellCheckerDictionary dictionary in Dictionaries)
				if (dictionary.FindWord(word))
					return true;
			return false;
		}
		protected DoubleMetaphoneAlgorithm DoubleMetaphoneAlgorithm {
			get {
				if (doubleMetaphoneAlgorithm == null)
					doubleMetaphoneAlgorithm = new DoubleMetaphoneAlgorithm();
				return doubleMetaphoneAlgorithm;
			}
		}
		protected internal virtual void GetDoubleMetaphoneSuggs(string word, SuggestionCollection suggestions, int maxDistance, GetStopStatus handler) {
			// Only cultures whose English name contains "English" use metaphone matching; for any
			// other culture nothing is added.
			if (!CanUseDoubleMetaphone())
				return;
			Metaphone primary, secondary;
			DoubleMetaphoneAlgorithm.DoubleMetaphone(word, out primary, out secondary, Culture);
			foreach (ISpellCheckerDictionary dictionary in Dictionaries) {
				// Only dictionaries of exactly this culture that expose metaphone indexes are
				// searched, keyed by the primary code.
				if (dictionary.Culture.Equals(Culture)) {
					IDoubleMetaphoneIndexesProvider provider = dictionary as IDoubleMetaphoneIndexesProvider;
					if (provider != null) {
						List<int> indexes;
						if (provider.DoubleMetaphoneIndexes.TryGetValue(primary, out indexes)) {
							for (int i = indexes.Count - 1; i >= 0; i--) {
								string wordByIndex = provider.GetWordByIndex(indexes[i]);
								// Only words not yet suggested that compare greater than the empty
								// string, which excludes null and empty, are scored. Such a word
								// is added only when its edit distance is at most maxDistance.
								if (!suggestions.Contains(wordByIndex) && String.Compare(wordByIndex, string.Empty) > 0) {
									int distance = LevenshteinAlgorithm.CalcDistance(word, wordByIndex, Culture);
									float indistinctDistance = IndistinctComparer.Compare(word, wordByIndex);
									if (distance <= maxDistance)
										suggestions.Add(new SuggestionBase(wordByIndex, distance, indistinctDistance));
								}
							}
						}
					}
				}
			}
		}
		protected internal virtual SuggestionCollection GetNearMissSuggestions(string word, int distance, int timeOut) {
			// Without an alphabet no search runs and an empty collection comes back. Otherwise
			// each dictionary's near-miss results are merged into one collection.
			if (!EmptyAlphabet) {
				SuggestionCollection resultSuggestions = new SuggestionCollection();
				foreach (ISpellCheckerDictionary dictionary in Dictionaries) {
					NearMissStrategy strategy = new NearMissStrategy(dictionary);
					SuggestionCollection suggestions = strategy.GetSuggestions(word, distance, timeOut);
					resultSuggestions.Merge(suggestions);
				}
				return resultSuggestions;
			}
			return new SuggestionCollection();
		}
		protected virtual bool CanUseDoubleMetaphone() {
			return culture.EnglishName.Contains("English");
		}
		/// <summary>
		/// Returns the first custom dictionary of exactly this culture. An invariant custom
		/// dictionary qualifies only when the helper culture is invariant too.
		/// </summary>
		public virtual SpellCheckerCustomDictionary GetCustomDictionary() {
			for (int i = 0; i < Dictionaries.Count; i++) {
				SpellCheckerCustomDictionary dictionary = Dictionaries[i] as SpellCheckerCustomDictionary;
				if (dictionary != null && this.Culture.Equals(dictionary.Culture))
					return dictionary;
			}
			return null;
		}
		public virtual void AddWord(string word) {
			// When no matching custom dictionary exists, the word is not stored anywhere.
			SpellCheckerCustomDictionary dictionary = GetCustomDictionary();
			if (dictionary != null) {
				dictionary.AddWord(word);
			}
		}
	}
}
