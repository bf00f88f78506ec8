/*
 * Tests for the helper algorithms: QuickSort on whole lists and ranges, equality of Flag
 * subclasses through CompareTo, how StreamIterator reads characters and chunks, and the
 * case-insensitive distance measures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Algorithms;
using DevExpress.XtraSpellChecker.Hunspell;
using Xunit;

public class AlgorithmsTests {
	[Fact]
	public void QuickSortSortsWholeListOrRange() {
		List<int> items = new List<int> { 5, 3, 9, 1, 7, 3, 8 };
		Algorithms.QuickSort(items, Comparer<int>.Default);
		Assert.Equal(new[] { 1, 3, 3, 5, 7, 8, 9 }, items);
		List<int> range = new List<int> { 9, 8, 7, 6, 5 };
		// Only positions 1 to 3 are sorted, turning 8, 7, 6 into 6, 7, 8 while 9 and 5 stay put.
		Algorithms.QuickSort(range, 1, 3, delegate(int x, int y) { return x.CompareTo(y); });
		Assert.Equal(new[] { 9, 6, 7, 8, 5 }, range);
	}

	[Fact]
	public void QuickSortLeavesEmptyList() {
		List<int> items = new List<int>();
		Algorithms.QuickSort(items, Comparer<int>.Default);
		Algorithms.QuickSort(items, delegate(int x, int y) { return x.CompareTo(y); });
		Assert.Empty(items);
	}

	class Rank : Flag {
		readonly int value;
		public Rank(int value) { this.value = value; }
		/// <summary>
		/// Rank gives Flag values to compare, so the test can check that ==, != and Equals follow
		/// CompareTo.
		/// </summary>
		public override int CompareTo(Flag other) { return value.CompareTo(((Rank)other).value); }
	}

	[Fact]
	public void FlagsCompareByCompareTo() {
		Rank one = new Rank(1);
		Rank none = null;
		Assert.True(one == new Rank(1));
		Assert.True(one != new Rank(2));
		Assert.True(one.Equals(new Rank(1)));
		Assert.False(one.Equals("1"));
		// A comparison against a null Flag is expected to be false from either side, while null
		// against null is true.
		Assert.False(one == none);
		Assert.False(none == one);
		Assert.True(none == null);
	}

	[Fact]
	public void StreamIteratorSkipsZerosAndSplitsChunks() {
		// Zero bytes are skipped, and -1 marks the end of the stream.
		StreamIterator chars = new StreamIterator(new MemoryStream(new byte[] { 0, 65, 0, 0, 66 }));
		Assert.Equal(65, chars.GetNextValaidChar());
		Assert.Equal(66, chars.GetNextValaidChar());
		Assert.Equal(-1, chars.GetNextValaidChar());
		StreamIterator lines = new StreamIterator(new MemoryStream(new byte[] { 97, 0, 10, 98 }));
		Predicate<char> lineEnd = delegate(char c) { return c == '\n'; };
		// Chunks keep zero bytes; the split falls before the byte the predicate matches, which
		// opens the next chunk.
		Assert.Equal(new byte[] { 97, 0 }, lines.GetBytesChunk(lineEnd));
		Assert.Equal(new byte[] { 10, 98 }, lines.GetBytesChunk(lineEnd));
		Assert.Empty(lines.GetBytesChunk(lineEnd));
		Assert.Equal("stream", Assert.Throws<ArgumentNullException>(delegate { new StreamIterator(null); }).ParamName);
	}

	[Fact]
	public void DistancesIgnoreCase() {
		// Once case is ignored, kitten to SITTING takes 3 edits; teh and THE hold the same letters
		// and score 0, while ab and cd share none and score 1.
		Assert.Equal(3, LevenshteinAlgorithm.CalcDistance("kitten", "SITTING", System.Globalization.CultureInfo.InvariantCulture));
		Assert.Equal(0f, IndistinctComparer.Compare("teh", "THE"));
		Assert.Equal(1f, IndistinctComparer.Compare("ab", "cd"));
	}
}
