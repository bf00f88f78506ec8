/*
 * A list of characters, adding nothing to List<char>.
 */
using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker {
	public class Alphabet : List<char> {
	}
}
