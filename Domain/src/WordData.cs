/*
 * Builds word output that depends on the user's session preferences: news, the primary
 * translation, a mixed list of examples and a short summary. GetExamples draws from the word's
 * content and its news, interleaves the sources and keeps only examples that contain the word.
 * ToStringAsync loads the content and examples just to count them.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain;

public class WordData
{
    internal readonly Word Word;

    internal WordData(Word word) => Word = word;

    /// <summary>
    /// Phrases get no news; other words get news already available offline, or an empty array.
    /// </summary>
    public async Task<News[]> GetNews()
        => Word.Type == WordType.Phrase ? Array.Empty<News>() :
        await new NewsLoader(Word).TryLoadOffline() ?? Array.Empty<News>();

    /// <summary>
    /// Starts a background load on a new thread when the user wants news and the word isn't a
    /// phrase, and returns at once.
    /// </summary>
    public void BufferNews()
    {
        if (!UserSession.Current.Wants(ExampleType.News)) return;
        if (Word.Type == WordType.Phrase) return;

        UserSession.RunOnNewThread(() => new NewsLoader(Word).Load());
    }

    /// <summary>
    /// Empty when translations are turned off; otherwise the sense translation when available, else
    /// the primary sense's translations falling back to all of them, at most five.
    /// </summary>
    public string GetPrimaryTranslation()
    {
        if (!UserSession.Current.SeeTranslations)
            return string.Empty;

        if (SenseTranslation.IsAvailable)
            return SenseTranslation.Get(Word);

        var all = Word.Translations();
        var translations = all.For(Word.PrimarySenseId);

        if (translations.None() && Word.PrimarySenseId.HasValue())
            translations = all.For(Word.PrimarySenseId);

        if (translations.None())
            translations = all.All();

        return translations.Take(5).ToString(" ,");
    }

    public async Task<Example[]> GetExamples(Task<WordContent> contentTask, bool includeYoutube = true)
    {
        var content = await contentTask.ConfigureAwait(false);
        return await GetExamples(content, includeYoutube);
    }

    public async Task<Example[]> GetExamples(WordContent content, bool includeYoutube = true)
    {
        if (content == null)
            return Array.Empty<Example>();

        var result = new List<Example>();

        var youtubes = includeYoutube && UserSession.Current.Wants(ExampleType.YouTube)
            ? content.GetVideos() : Array.Empty<Youtube>();

        var wisdom = UserSession.Current.Wants(ExampleType.WordsOfWisdom)
            ? content.Wisdom.Trim().Select(x => new LexiQuote(Word, "Words of Wisdom", x)).Randomize().ToArray()
            : Array.Empty<LexiQuote>();

        var facts = UserSession.Current.Wants(ExampleType.InterestingFacts)
            ? content.Facts.Trim().Select(x => new LexiQuote(Word, "Interesting Fact", x)).Randomize().ToArray()
            : Array.Empty<LexiQuote>();

        // With quotes off, facts stand alone; otherwise shuffled quotes come first, then facts,
        // while wisdom is shuffled separately.
        var quotesOrFacts =
            !UserSession.Current.Wants(ExampleType.Quotes) ? facts :
            content.GetQuotes().Randomize().Concat(facts).ToArray();

        News[] news;
        if (UserSession.Current.Wants(ExampleType.News))
            news = (await GetNews());
        else
            news = [];

        // Each of up to 20 rounds takes the i-th item of every source in turn; with 3 quotes and 1
        // video, round 0 adds a quote and the video, round 1 only a quote, and empty slots are
        // null.
        for (var i = 0; i < 20; i++)
        {
            result.Add(quotesOrFacts.ElementAtOrDefault(i));
            result.Add(youtubes.ElementAtOrDefault(i));
            result.Add(wisdom.ElementAtOrDefault(i));
            result.Add(news.ElementAtOrDefault(i));
        }

        // Null slots are dropped first, then any example that does not contain the word.
        return new List<Example>(result.ExceptNull().Where(x => x.Contains(Word)))
            .ToArray();
    }

    public async Task<string> ToStringAsync(string separator = ", ")
    {
        var content = await Word.Content();
        var senses = content.SensesAndPhrases();
        var examples = await GetExamples(content);

        // The meaning count shows only when HasMany holds for the senses; otherwise, when offline,
        // an offline notice takes its place.
        var sense = "Meaning".ToCountString(senses?.Length ?? 0).OnlyWhen(senses.HasMany());
        if (sense.IsEmpty()) sense = "OFFLINE: Connect for meanings and examples".OnlyWhen(await UserSession.IsOffline());
        var quote = "Example".ToCountString(examples?.Length ?? 0).OnlyWhen(examples.HasAny());

        // The parts are joined with the separator, and an empty result becomes null.
        return new[] { sense, quote }.Trim().ToString(separator).OrNullIfEmpty();
    }
}
