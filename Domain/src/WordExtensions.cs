/*
 * Extension methods that prepare a Word or WordSense for display. They cover translations,
 * inflected forms found in a sentence, pronunciation files, challenge questions, phonetics,
 * knowledge colours and a difficulty test. Most results depend on the current session's settings,
 * such as whether translations are shown, the voice and the accent. IsTooHard caches its rank
 * threshold and recomputes it after UserKnowledge raises KnowledgeChanged.
 */
namespace Domain;

using Olive;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

public static class WordExtensions
{
	/// <summary>
	/// Cached difficulty threshold; null means it must be recomputed on the next IsTooHard call.
	/// </summary>
	private static double? HardWordThreshold;
	private static readonly ConcurrentDictionary<string, object> MemoizedValues = new();

	/// <summary>
	/// Dropping the cache on each knowledge change keeps IsTooHard in step with what the user has
	/// learnt.
	/// </summary>
	static WordExtensions() => UserKnowledge.KnowledgeChanged += (_, _) => HardWordThreshold = null;

	public static WordData Data(this Word word)
	{
		if (word == null) return null;
		return new WordData(word);
	}

	public static WordTranslations Translations(this Word word)
	{
		if (word == null) return WordTranslations.Empty;
		// Looks up the lowercased text; Parse turns a missing entry into a result with no items.
		return WordTranslations.Parse(Translation.Translations.GetOrDefault(word.Text.ToLower()));
	}

	public static string RememberText(this Word word) => word.ToString();

	public static string FindForm(this Word word, string sentence)
	{
		// The headword is tried first, and each form is also tried in proper case. Guessed -ing
		// and -ed forms come last. The first form found as a whole word in the sentence is
		// returned, or null when none matches.
		var forms = word.AllForms.OrderByDescending(x => x == word.Text).SelectMany(x => new[] { x, x.ToProperCase() })
			.ToList();
		forms.Add(word.AsIng()); forms.Add(word.AsIng().ToProperCase());
		forms.Add(word.AsEd()); forms.Add(word.AsEd().ToProperCase());

		return forms.FirstOrDefault(f => sentence.ContainsWholeWord(f, true));
	}

	/// <summary>
	/// A final "e" is dropped before "-ing" ("bake" gives "baking"), while "-ed" becomes "-d" after
	/// it ("bake" gives "baked", "play" gives "played").
	/// </summary>
	public static string AsIng(this Word word) => word.Text.EndsWith("e") ? word.Text.TrimEnd(1) + "ing" : word.Text + "ing";
	public static string AsEd(this Word word) => word.Text.EndsWith("e") ? word.Text + "d" : word.Text + "ed";

	public static string[] Translations(this Word word, WordSense sense) => Translations(word, sense.ID);

	public static string PrimaryTranslationAndDefinition(this Word word)
	{
		var definition = word.PrimaryMeaning.OrEmpty().Trim('.');

		if (!UserSession.Current.SeeTranslations)
			return definition;

		if (!SenseTranslation.IsAvailable)
			return definition;

		// The translation sits above a blank line, followed by the definition without its trailing
		// periods.
		return SenseTranslation.Get(word).WithSuffix("\n\n") + definition;
	}

	public static string PrimaryTranslationOrDefinition(this Word word)
	{
		if (!UserSession.Current.SeeTranslations)
			return word.PrimaryMeaning;

		if (!SenseTranslation.IsAvailable)
			return word.PrimaryMeaning;

		// Falls back from the sense translation to the primary meaning, then to "?".
		return SenseTranslation.Get(word).Or(word.PrimaryMeaning).Or("?");
	}

	public static string PrimaryTranslation(this Word word)
	{
		if (!UserSession.Current.SeeTranslations) return "";

		// Without the sense translation service, shows at most three parsed translations of the
		// primary sense.
		if (!SenseTranslation.IsAvailable)
			return Translations(word, word.PrimarySenseId).Take(3).ToString(" ,");

		return SenseTranslation.Get(word);
	}

	public static string EffectiveTranslation(this WordSense sense)
	{
		if (!UserSession.Current.SeeTranslations) return null;

		// Gives no translation when the native language code is English or empty.
		if (UserSession.Current.NativeLanguageCode.Unless("en").IsEmpty()) return null;

		if (SenseTranslation.IsAvailable) return SenseTranslation.Get(sense.ID);

		var result = Translations(sense.Word, sense).Trim().ToString(", ");

		if (result.HasValue()) return result;

		// As a last resort, shows the native language's name with any bracketed part cut off,
		// followed by "?".
		return UserSession.Current.NativeLanguage?.Name.RemoveFrom("(").Trim() + "?";
	}

	public static string[] Translations(this Word word, string senseId) => Translations(word).For(senseId);

	public static string GetUsablePronunciationFile(this Word word)
	{
		var url = word.GetPronunciationUrl(UserSession.Current.GetAccent(), UserSession.GetGender());

		if (url.IsEmpty()) return null;

		// A cached copy of the audio is preferred; otherwise the remote URL is used, but only
		// while online.
		var file = url.AsUri().InCache();

		if (file.Exists()) return file.FullName;

		return url.OnlyWhen(UserSession.Online.Value);
	}

	public static string GetQuestion(this Word word, ChallengeType type)
	{
		return ChallengeTypes.Given(type) switch
		{
			"Definition" => word.PrimaryMeaning,
			"Photo" => word.GetAiImageUrl(),
			"Audio" => GetUsablePronunciationFile(word),
			_ => word.RememberText() + "?".OnlyWhen(UserSession.Current.IsRegisteredToday()),
		};
	}

	public static string Phonetic(this Word word) =>
		(UserSession.Current.Voice == "gb" ? word.BritishPhonetic : word.AmericanPhonetic).WithWrappers("/");

	public static string PhoneticAndRank(this Word word) => word.Phonetic() + "  #" + word.Rank;

	public static Task<WordContent> Content(this Word word) => WordContent.For(word, true);

	public static bool IsTooHard(this Word word)
	{
		// The threshold is the average rank of the 30 lowest-ranked unknown single words that are
		// being learnt, have never been learnt, and are not known.
		HardWordThreshold ??= UserSession.Current.Unknown.Words(x => x.Type == WordType.Word && !UserSession.Current.Known.Contains(x))
			.Learnings()
			.Except(x => x.EverLearnt()).OrderBy(x => x.Word.Rank).Take(30).AverageOrDefault(x => x.Word.Rank);

		// Runs on every call, so the level floor (Ratio × 8000, e.g. 4000 at ratio 0.5) is applied
		// even to a cached value.
		if (UserSession.Current.LanguageLevel != null)
			HardWordThreshold = HardWordThreshold.Value.LimitMin(UserSession.Current.LanguageLevel.Ratio * 8000);

		// A threshold of 0 means there is no data, so no word counts as too hard; otherwise an
		// average of 3000 marks ranks above 5500.
		if (HardWordThreshold == 0) return false;
		return word.Rank > (int)HardWordThreshold.Value + 2500;
	}

	public static string RankText(this int rank) => $"#{rank:N0}";

	/// <summary>
	/// The text colour to go on KnowledgeColor: white on the known and to-learn colours.
	/// </summary>
	public static Zebble.Color KnowledgeTextColor(this Word word)
	{
		// Known and to-learn words get solid colour fills, so they take white; others get black,
		// or white in dark mode.
		if (UserSession.Knowledge.Includes(word) || UserSession.Knowledge.Lacks(word)) return SolveRioColors.White;

		return SolveRioColors.Black.OrIfDark(SolveRioColors.White);
	}

	public static Zebble.Color KnowledgeColor(this Word word)
	{
		if (UserSession.Knowledge.Includes(word)) return SolveRioColors.Turquoise;

		if (UserSession.Knowledge.Lacks(word)) return SolveRioColors.Violet;

		return SolveRioColors.TintedFrame;
	}

	public static async Task<ProTip[]> GetAllUsageTips(this WordSense sense)
	{
		// While a sense is still loading, returns a placeholder tip.
		if (sense == null) return new ProTip[] { new(sense) { Title = "Loading..." } };

		var tips = sense.GetUsageTips(true);

		// Only phrases with at most one tip go on to borrow tips from the word they come from.
		if (tips.HasMany() || !sense.IsPhrase()) return tips;

		var source =  Words.ByText(sense.Domain);
		if (source == null) return tips;

		var content = await source.Content();
		if (content == null) return tips;

		// Looks in the source word for a sense whose definition equals the phrase sense's
		// definition.
		sense = content.Senses.WithMax(x => x.Definition == sense.Definition);
		if (sense == null) return tips;

		var sourceTips = sense.GetUsageTips(true);

		// The phrase's own tips are kept unless the source sense has any.
		if (sourceTips.None()) return tips;

		return sourceTips;
	}
}
