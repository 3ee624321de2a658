/*
 * Holds one dictionary sense of a Word and builds display and speech text from its string fields:
 * spoken text, usage labels, tip icons and translation snippets. GetThumbnailUrl checks three
 * sources in turn: the current user's image chosen for this sense ID, then the word's downloaded
 * Selected images (skipped in image-picking mode), then a theme-dependent placeholder. Link sets
 * the owning Word, which GetThumbnailUrl and GetTranslation dereference. Several members read
 * User.Current, so they need a current user.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static System.Environment;

namespace Domain
{
    public class WordSense
    {
        const string ImageServer = "https://word-images.cdn.example/";
        public Word Word;
        public string ID;
        public string Definition;
        public string Domain;
        public string Examples;
        public string Type;
        public string Usage;
        public string Context;
        public string Format;
        public string Grammar;
        public string Regulation;
        public string Synonyms;
        public string Opposite;
        public bool British;
        public bool American;

        /// <summary>
        /// Example: Definition "a/b thing" with Examples "x" gives the lines "a or b thing.", "For
        /// example.", "x.". A final period is added only when a line ends in a letter or digit.
        /// </summary>
        public virtual string GetPronounceText() => $"{Definition}.\n{Examples.WithPrefix("For example\n")}".ToLines().Trim()
                   .Select(line =>
                   {
                       line = line.Replace("/", " or ");
                       if (line.Last().IsLetterOrDigit()) line += ".";

                       return line.RemoveHtmlTags();
                   }).ToLinesString();

        static string ToFullUrl(string part)
        {
            // Absolute https links pass through unchanged, except MP4 links, which are URL-encoded
            // into a query parameter of a separate conversion endpoint.
            if (part.StartsWith("https://"))
            {
                if (part.EndsWith(".mp4") || part.Contains(".mp4?") || part.Contains(".mp4#"))
                {
                    return "https://asgif.example?mp4=" + part.UrlEncode();
                }
                return part;
            }

            // "/opt/x" and "opt/x" both resolve under the server root; any other relative part
            // goes under its opt folder.
            if (part.StartsWithAny("/opt/", "opt/"))
                return ImageServer + part.TrimStart("/");

            return "https://word-images.cdn.example/opt/" + part;
        }

        public async Task<string> GetThumbnailUrl()
        {
            // Without an ID no selection can be looked up, so the result is an empty string.
            if (ID.LacksValue()) return string.Empty;

            var image = User.Current.ImageSelections.GetOrDefault(ID);
            if (image.HasValue()) return ToFullUrl(image);

            // In image-picking mode only the user's own choice or the placeholder is shown.
            if (UI.Pages.Definition.Mode != WordViewMode.PickImages)
            {
                var images = await Word.GetImages();
                var image1 = images?.Selected;
                if (image1 != null && image1.TryGetValue(ID, out var imageUri) && imageUri.HasValue())
                    return ToFullUrl(imageUri);
            }

            // The placeholder gains a "-dark" suffix in the dark theme.
            return "https://cdn.example/images/pick" + UI.UIContext.IsDark().OnlyWhen("-dark") + ".png?v=1";
        }

        internal WordSense Link(Word word) => this.Set(x => x.Word = word);

        public bool IsPhrase()
        {
            // Only these two types count as phrases. For them Domain carries the phrase text, so
            // GetPhrase returns it and GetUsageContext leaves it out.
            if (Type.IsAnyOf("Idiom", "Phrasal verb")) return true;
            return false;
        }

        string GetUsageContext()
        {
            var context = Context.ToLowerOrEmpty();
            if (IsPhrase()) return context;
            // Example: Domain "Law" with Context "Formal" gives "law - formal".
            return new[] { Domain.ToLowerOrEmpty(), context }.Trim().ToString(" - ");
        }

        public string GetPhrase()
        {
            if (!IsPhrase()) return null;
            return Domain.CapitaliseFirstLetter();
        }

        /// <summary>
        /// Example: Type "Noun" with context "law - formal" gives "noun (law - formal)".
        /// </summary>
        internal string GetUsageType() => $"{Type.ToLowerOrEmpty()}{GetUsageContext().WithWrappers(" (", ")")}";

        /// <summary>
        /// Returns a different random example line on each call.
        /// </summary>
        public string GetExample() => Examples.OrEmpty().ToLines().Trim().PickRandom();

        public string GetUsageTips()
        {
            return PickUsageTips(false).Trim().ToLinesString().Summarize(50);
        }

        public bool HasUsageTips() => PickUsageTips(false).Any();

        /// <summary>
        /// "informal" is checked before "formal", so a tip containing both gets the informal icon.
        /// With htmlEncode set, each icon comes back as an HTML entity instead of the raw
        /// character.
        /// </summary>
        string GetTipIcon(string word, bool htmlEncode)
        {
            word = word.ToLowerOrEmpty().Trim();

            if (word.ContainsWholeWord("informal"))
                return htmlEncode ? "&#128526;" : "😎";

            if (word.ContainsWholeWord("formal"))
                return htmlEncode ? "&#127913;" : "🎩";

            if (word.ContainsWholeWord("disapproving"))
                return htmlEncode ? "&#128544;" : "😠";

            if (word.Contains("\"saying\""))
                return htmlEncode ? "&#128489;" : "🗩";

            return htmlEncode ? "&#128073;" : "👉";
        }

        protected virtual string InjectTranslation(string template)
        {
            var translationLinkText = GetTranslationLinkText();

            // When no translation is needed, the text is empty and the class is "hidden". When the
            // link text is the "language?" fallback, the class is empty.
            return template.Replace("#TRANSLATION#", translationLinkText.OnlyWhen(NeedsTranslation))
                           .Replace("#TRANSLATION-CLASS#", NeedsTranslation ? "translated".Unless(translationLinkText.EndsWith("?")) : "hidden");
        }

        public string GetTranslationLinkText()
        {
            var result = GetTranslation();

            var nativeLang = User.Current.NativeLanguage?.ToString().TrimFrom("(");

            // With no translation, the fallback is the native language name, cut before its first
            // "(" and followed by "?".
            return result.Or(nativeLang + "?");
        }

        public string GetTranslation() => Translation.For(Word.Text)?.For(this).ToString(", ");

        /// <summary>
        /// A null native language gives a null ShortCode, which is not "en", so translations are
        /// still shown when the user enables them.
        /// </summary>
        protected bool NeedsTranslation { get => User.Current.SeeTranslations && User.Current.NativeLanguage?.ShortCode != "en"; }
    }
}
