/*
 * A word list's culture, alphabet and single-word lookup.
 */
using System.Globalization;

namespace DevExpress.XtraSpellChecker {
	public interface ISpellCheckerDictionary {
		CultureInfo Culture { get; }
		char[] AlphabetChars { get; }
		bool FindWord(string word);
	}
}
