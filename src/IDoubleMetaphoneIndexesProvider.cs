/*
 * Exposes sound-alike codes mapped to word indexes, and resolves each index back to its word.
 */
using System.Collections.Generic;
using DevExpress.XtraSpellChecker.Algorithms;

namespace DevExpress.XtraSpellChecker {
	public interface IDoubleMetaphoneIndexesProvider {
		Dictionary<Metaphone, List<int>> DoubleMetaphoneIndexes { get; }
		string GetWordByIndex(int index);
	}
}
