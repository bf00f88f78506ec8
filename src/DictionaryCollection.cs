/*
 * An ordered list of dictionaries, adding nothing to List.
 */
using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker {
	public class DictionaryCollection : List<ISpellCheckerDictionary> {
	}
}
