// Stand-in for a double metaphone algorithm, whose full rule set would outgrow all its callers:
// a plain sound-alike code of the word's first letter and one digit for each run of letters
// that sound alike; the secondary code equals the primary one.
using System.Globalization;
using System.Text;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public class DoubleMetaphoneAlgorithm {
		const string Letters = "BFPVCGJKQSXZDTLMNR";
		const string Digits = "111122222222334556";
		public void DoubleMetaphone(string word, out Metaphone primary, out Metaphone secondary, CultureInfo culture) {
			string letters = word.ToUpper(culture);
			StringBuilder code = new StringBuilder();
			char previous = ' ';
			for (int i = 0; i < letters.Length; i++) {
				int index = Letters.IndexOf(letters[i]);
				char digit = index < 0 ? ' ' : Digits[index];
				if (i == 0)
					code.Append(letters[i]);
				else if (digit != ' ' && digit != previous)
					code.Append(digit);
				previous = digit;
			}
			primary = new Metaphone(code.ToString());
			secondary = primary;
		}
	}
}
