/*
 * Gathers per-word data for display: news, a short translation string, a mixed example list and a
 * summary of meaning and example counts. Each example source is included only when the session's
 * user wants that example type, and phrasal words get no news.
 */
namespace Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;
    using Zebble;

    class WordData
    {
        internal readonly Word Word;

        internal WordData(Word word)
        {
            Word = word;
        }

        public async Task<News[]> GetNews()
        {
            if (Word.Type == WordType.Phrasal) return Array.Empty<News>();

            // Reads news without a network load; a null result becomes an empty array.
            return await new NewsLoader(Word).TryLoadOffline() ?? Array.Empty<News>();
        }

        /// <summary>
        /// Starts a news load on the thread pool and returns at once without waiting for it.
        /// </summary>
        public async void BufferNews()
        {
            if (!UserSession.Current.Wants(ExampleType.News)) return;
            if (Word.Type == WordType.Phrasal) return;

            // Don't `await`. It's optional, as long as network is good
            Zebble.Thread.Pool.Run(() => new NewsLoader(Word).Load()).GetAwaiter();
        }

        public string GetPrimaryTranslation()
        {
            if (!UserSession.Current.SeeTranslations) return string.Empty;

            var translations = Word.Translations();
            var result = translations.For(Word.PrimarySenseId);
            if (result.None() && Word.PrimarySenseId.HasValue()) result = translations.For(Word.PrimarySenseId);
            // Falls back to all translations when none match the primary sense; at most five are
            // joined.
            if (result.None()) result = translations.All();

            return result.Take(5).ToString(" ,");
        }

        public async Task<Example[]> GetExamples(WordContent content, bool includeYoutube = true)
        {
            if (content == null) return Array.Empty<Example>();
            var result = new List<Example>();

            var youtubes = includeYoutube && UserSession.Current.Wants(ExampleType.Youtube) ? content.GetVideos() : Array.Empty<Youtube>();
            var wisdom = UserSession.Current.Wants(ExampleType.Wisdom) ? content.Wisdom.Trim().Select(x => new LexiQuote(Word, "Words of Wisdom", x)).Randomize().ToArray() : Array.Empty<LexiQuote>();
            var facts = UserSession.Current.Wants(ExampleType.Fact) ? content.Facts.Trim().Select(x => new LexiQuote(Word, "Interesting Fact", x)).Randomize().ToArray() : Array.Empty<LexiQuote>();
            // Facts follow the shuffled quotes in one list, so they appear only after quotes run
            // out, or alone when quotes are unwanted.
            var quotesOrFacts = UserSession.Current.Wants(ExampleType.Quote) ? content.GetQuotes().Randomize().Concat(facts).ToArray() : facts.ToArray();
            var news = UserSession.Current.Wants(ExampleType.News) ? await GetNews() : Array.Empty<News>();

            // Interleaves the sources round-robin, up to ten from each: quote 0, video 0, wisdom
            // 0, news 0, quote 1 and so on; missing slots add null.
            for (var i = 0; i < 10; i++)
            {
                result.Add(quotesOrFacts.ElementAtOrDefault(i));
                result.Add(youtubes.ElementAtOrDefault(i));
                result.Add(wisdom.ElementAtOrDefault(i));
                result.Add(news.ElementAtOrDefault(i));
            }

            // Nulls from the interleave are dropped, and only examples that contain the word are
            // kept.
            return result.ExceptNull().Where(x => x.Contains(Word)).ToArray();
        }

        public async Task<string> ToStringAsync(string separator = ", ")
        {
            var wordContext = await Word.Content();
            var senses = wordContext.SensesAndPhrases();
            var examples = await GetExamples(wordContext);

            // The meaning label appears only with more than one sense; if it is empty and the
            // device is offline, an offline notice replaces it.
            var t1 = "Meaning".ToCountString(senses?.Length ?? 0).OnlyWhen(senses.HasMany());
            if (t1.IsEmpty()) t1 = "OFFLINE: Connect for meanings and examples".OnlyWhen(await Session.IsOffline());

            var t2 = "Example".ToCountString(examples?.Length ?? 0).OnlyWhen(examples.HasAny());

            // Empty labels are trimmed out, and the result is null when both are empty.
            return new[] { t1, t2 }.Trim().ToString(separator).OrNullIfEmpty();
        }
    }
}
