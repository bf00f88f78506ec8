/*
 * Sorts a List<T> in place with a quicksort that recurses on one side and loops on the other.
 * Every overload ends in the IComparer<T> version, and Comparison<T> delegates are wrapped in
 * FunctorComparer.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraSpellChecker.Algorithms {
	public static class Algorithms {
		public static void QuickSort<T>(List<T> items, int left, int right, IComparer<T> comparer) {
			while (left < right) {
				int i = left;
				int j = right;
				// The midpoint is taken as i plus half the span, so it cannot overflow int the way
				// (i + j) / 2 could.
				int pos = i + ((j - i) >> 1);

				// These three swaps take a median of three, leaving items[left] <= items[pos] <=
				// items[right]; for example, [3,1,2] becomes [1,2,3], with pivot 2.
				SwapIfGreaterWithItems<T>(items, comparer, i, pos);
				SwapIfGreaterWithItems<T>(items, comparer, i, j);
				SwapIfGreaterWithItems<T>(items, comparer, pos, j);

				T pivot = items[pos];
				do {
					while (comparer.Compare(items[i], pivot) < 0) i++;
					while (comparer.Compare(pivot, items[j]) < 0) j--;

					// Once the scans cross, no out-of-place pair remains. Keys equal to the pivot
					// stop both scans, so they are swapped and the two sides stay balanced.
					if (i > j)
						break;

					if (i < j) {
						T tmp = items[i];
						items[i] = items[j];
						items[j] = tmp;
					}
					i++;
					j--;
				} while (i <= j);

				// It recurses into the smaller side and loops on the larger, which keeps the stack
				// depth logarithmic.
				if (j - left <= right - i) {
					if (left < j)
						QuickSort<T>(items, left, j, comparer);
					left = i;
				} else {
					if (i < right)
						QuickSort<T>(items, i, right, comparer);
					right = j;
				}
			}
		}

		static void SwapIfGreaterWithItems<T>(List<T> items, IComparer<T> comparer, int a, int b) {
			if (a != b)
				if (comparer.Compare(items[a], items[b]) > 0) {
					T tmp = items[a];
					items[a] = items[b];
					items[b] = tmp;
				}
		}

		/// <summary>
		/// An empty list passes right = -1, so the loop does not run and the list is left as it is.
		/// </summary>
		public static void QuickSort<T>(List<T> items, IComparer<T> comparer) {
			QuickSort<T>(items, 0, items.Count - 1, comparer);
		}

		public static void QuickSort<T>(List<T> items, int left, int right, Comparison<T> comparison) {
			QuickSort<T>(items, left, right, new FunctorComparer<T>(comparison));
		}

		public static void QuickSort<T>(List<T> items, Comparison<T> comparison) {
			QuickSort<T>(items, 0, items.Count - 1, comparison);
		}
		class FunctorComparer<T> : IComparer<T> {
			readonly Comparison<T> comparison;

			public FunctorComparer(Comparison<T> comparison) {
				this.comparison = comparison;
			}

			#region IComparer<T> Members

			public int Compare(T x, T y) {
				return comparison(x, y);
			}

			#endregion
		}
	}
}
