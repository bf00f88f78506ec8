/*
 * Tests for DictionaryHelper built over SpellCheckerCustomDictionary lists. They cover which lists
 * a helper gathers by culture, where AddWord stores a word, and what the near-miss and sound-alike
 * paths return. The nested Helper subclass reaches the protected suggestion methods and passes no
 * shared collection.
 */
using System.Globalization;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;
using Xunit;

public class DictionaryHelperTests {
	static readonly CultureInfo English = new CultureInfo("en-US");
	static readonly CultureInfo German = new CultureInfo("de-DE");
	static readonly char[] Letters = "abcdefghijklmnopqrstuvwxyz".ToCharArray();

	class Helper : DictionaryHelper {
		public Helper(CultureInfo culture, params SpellCheckerCustomDictionary[] lists)
			: base(Collect(lists), null, culture, false) {
		}
		static DictionaryCollection Collect(SpellCheckerCustomDictionary[] lists) {
			DictionaryCollection result = new DictionaryCollection();
			result.AddRange(lists);
			return result;
		}
		public SuggestionCollection NearMiss(string word, int distance) {
			return GetNearMissSuggestions(word, distance, 1000);
		}
		public SuggestionCollection SoundAlike(string word, int distance) {
			SuggestionCollection result = new SuggestionCollection();
			GetDoubleMetaphoneSuggs(word, result, distance, null);
			return result;
		}
	}

	/// <summary>
	/// Builds a list of the given culture and alphabet, preloaded with the words.
	/// </summary>
	static SpellCheckerCustomDictionary List(CultureInfo culture, char[] letters, params string[] words) {
		SpellCheckerCustomDictionary result = new SpellCheckerCustomDictionary(culture, letters);
		foreach (string word in words)
			result.AddWord(word);
		return result;
	}

	[Fact]
	public void GathersListsOfTheCultureAndFindsWords() {
		DictionaryCollection lists = new DictionaryCollection();
		lists.Add(List(English, null, "color"));
		lists.Add(List(German, "äöü".ToCharArray(), "farbe"));
		lists.Add(List(CultureInfo.InvariantCulture, "xyz".ToCharArray(), "ok"));
		DictionaryCollection shared = new DictionaryCollection();
		shared.Add(List(English, Letters, "colour"));
		// With the flag true, the helper holds three dictionaries and finds words from all but the
		// German list, and its Alphabet equals the invariant list's letters.
		DictionaryHelper helper = new DictionaryHelper(lists, shared, English, true);
		Assert.Equal(3, helper.Dictionaries.Count);
		Assert.Equal("xyz".ToCharArray(), helper.Alphabet);
		Assert.True(helper.FindWord("color"));
		Assert.True(helper.FindWord("ok"));
		Assert.True(helper.FindWord("colour"));
		Assert.False(helper.FindWord("farbe"));
		// With the flag false, one dictionary fewer is gathered.
		Assert.Equal(2, new DictionaryHelper(lists, shared, English, false).Dictionaries.Count);
	}

	[Fact]
	public void AddWordReachesCustomListOfTheCulture() {
		SpellCheckerCustomDictionary custom = List(English, Letters);
		// AddWord must land in the English list, not in the invariant one listed before it.
		DictionaryHelper helper = new Helper(English, List(CultureInfo.InvariantCulture, Letters), custom);
		helper.AddWord("qwerty");
		Assert.Same(custom, helper.GetCustomDictionary());
		Assert.True(custom.FindWord("qwerty"));
		SpellCheckerCustomDictionary invariant = List(CultureInfo.InvariantCulture, Letters);
		// With only an invariant list, AddWord leaves that list unchanged.
		new Helper(English, invariant).AddWord("qwerty");
		Assert.False(invariant.FindWord("qwerty"));
	}

	[Fact]
	public void NearMissSuggestsSwappedLetters() {
		Helper helper = new Helper(English, List(English, Letters, "the", "form"));
		// Only a letter swap reaches "the" from "teh", costing 2 edits, so a limit of 1 yields
		// nothing and "form" never appears.
		SuggestionCollection suggestions = helper.NearMiss("teh", 2);
		Assert.Single(suggestions);
		Assert.Equal("the", suggestions[0].Suggestion);
		Assert.Equal(2, suggestions[0].Distance);
		Assert.Empty(helper.NearMiss("teh", 1));
		// A list with no alphabet yields no near misses.
		Assert.Empty(new Helper(English, List(English, null, "the")).NearMiss("teh", 2));
	}

	[Fact]
	public void SoundAlikeSuggestsWordsOfTheSameCode() {
		SpellCheckerCustomDictionary list = List(English, Letters, "their", "there", "three", "night");
		// "their", "there" and "three" each lie 2 edits from "thier" and come back in this
		// asserted order, while "night" is left out.
		SuggestionCollection suggestions = new Helper(English, list).SoundAlike("thier", 2);
		Assert.Equal(new[] { "three", "there", "their" }, suggestions.ConvertAll(delegate(SuggestionBase s) { return s.Suggestion; }));
		Assert.All(suggestions, delegate(SuggestionBase s) { Assert.Equal(2, s.Distance); });
		Assert.Empty(new Helper(English, list).SoundAlike("thier", 1));
		CultureInfo french = new CultureInfo("fr-FR");
		// The same search under fr-FR is expected to find nothing.
		Assert.Empty(new Helper(french, List(french, Letters, "their")).SoundAlike("thier", 2));
	}
}
