/*
 * Loads unencrypted news bundles for a word and tidies each item for display. RefineResult strips
 * HTML, falls back to the body section when the description does not mention the word, cleans
 * punctuation, fixes image URLs and drops trailing hashtags from titles. It then drops noisy items
 * and links the rest to the word.
 */
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    internal class NewsLoader : BaseWordLoader<News[], News[]>
    {
        /// <summary>
        /// News bundles are read as plain data, not decrypted.
        /// </summary>
        public NewsLoader(Word word) : base(word) { IsEncrypted = false; }

        /// <summary>
        /// The word is lowercased so that case variants map to the same bundle URL.
        /// </summary>
        protected override string GetUrl(Word word) => SolveRio.UrlDiscovery.GetNewsBundleUrl(word.Text.ToLower());

        /// <summary>
        /// A cached bundle is refetched once it is more than one day old.
        /// </summary>
        protected override bool IsFileStale() => File.LastWriteTimeUtc < DateTime.UtcNow.AddDays(-1);

        protected override Task RefineResult()
        {
            foreach (var news in Result)
            {
                news.Description = news.Description.OrEmpty().RemoveHtmlTags();

                // The body section is used only when the description lacks the word's text and the
                // body section has it.
                if (news.Description.Lacks(Key.Text, false) && news.BodySection.HasValue() && news.BodySection.Contains(Key.Text, false))
                    news.Description = news.BodySection;

                news.Description = Clean(news.Description);

                if (news.ImageUrl.OrEmpty().StartsWith("file://"))
                    news.ImageUrl = news.ImageUrl.TrimStart("file:").WithPrefix("https:");

                news.Title = RemoveHashTags(news.Title);

                news.Description = news.Description;
            }

            // Noise is filtered after cleaning, so it is judged on the tidied text.
            Result = Result.Except(v => v.HasNoise()).ToArray();

            Result.Do(x => x.Link(Key));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Drops only the trailing run of words that start with '#'. For example, "Big news #tech
        /// #ai" becomes "Big news", while a hashtag in the middle of the title is kept.
        /// </summary>
        static string RemoveHashTags(string text)
            => text.IsEmpty() ? text : text.Split(' ').Reverse().SkipWhile(v => v.StartsWith("#")).Reverse().ToString(" ");

        /// <summary>
        /// Source and result types are the same, so no conversion is needed.
        /// </summary>
        protected override News[] Convert(News[] data) => data;

        /// <summary>
        /// Repeats its cleanup until a pass leaves the text unchanged.
        /// </summary>
        protected static string Clean(string text)
        {
            var result = text.ToLines().Trim().Select(x => x.TrimStart('.')).Trim().ToString(" ").Remove("\"");
            result = result.Replace("&#39;", "'").KeepReplacing("  ", " ").Replace('—', '-').KeepReplacing(" .", ".")
                .KeepReplacing(". ...", ".").KeepReplacing("? ...", "?").TrimEnd("- ...").TrimEnd(": ...")
                .KeepReplacing("--", "-").KeepReplacing("?...", "?").KeepReplacing("....", "...").KeepReplacing("?-", "? -").KeepReplacing("!-", "! -").Replace("...", "…");

            // Inserts a space after only the first '.' that is followed by a letter; the recursive
            // pass then handles the next one. For example, "Ends.Next" becomes "Ends. Next".
            foreach (var i in result.AllIndices('.'))
                if (result.Length > i + 1 && result[i + 1].IsLetter())
                {
                    result = result.Insert(i + 1, " ");
                    break;
                }

            result = result.Trim('-', ' ', '\'').Trim();

            // An empty result gives '\0', which is not a letter or digit, so empty text gets no
            // period; "Prices rose" becomes "Prices rose.".
            if ((result.LastOrDefault()).IsLetterOrDigit())
                result = result + ".";

            // Returns only at a fixed point, where one more pass would change nothing.
            return result == text ? result : Clean(result);
        }
    }
}
