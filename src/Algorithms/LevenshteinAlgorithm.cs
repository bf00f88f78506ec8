/*
 * Computes edit distance with two rolling rows of the usual dynamic-programming table, so memory
 * grows with the second word only.
 */
using System;
using System.Globalization;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public static class LevenshteinAlgorithm {
		/// <summary>
		/// Counts the letters to insert, delete or substitute, compared case-insensitively under
		/// the culture.
		/// </summary>
		public static int CalcDistance(string first, string second, CultureInfo culture) {
			first = first.ToLower(culture);
			second = second.ToLower(culture);
			// After each swap, previous holds the row just filled, hence the final read from it;
			// for an empty first word the result is the second word's length.
			int[] previous = new int[second.Length + 1];
			int[] current = new int[second.Length + 1];
			for (int j = 0; j <= second.Length; j++)
				previous[j] = j;
			for (int i = 1; i <= first.Length; i++) {
				current[0] = i;
				for (int j = 1; j <= second.Length; j++) {
					int cost = first[i - 1] == second[j - 1] ? 0 : 1;
					current[j] = Math.Min(Math.Min(previous[j], current[j - 1]) + 1, previous[j - 1] + cost);
				}
				int[] swap = previous;
				previous = current;
				current = swap;
			}
			return previous[second.Length];
		}
	}
}
