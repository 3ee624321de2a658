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
        /// Speech text joins the definition with the examples, prefixing "For example" only when
        /// examples exist, then drops blank lines; each line has "/" spoken as "or" and gets a
        /// closing period when it ends in a letter or digit.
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
            // Absolute https addresses are kept as they are, except video files, which are routed
            // through a converter as an encoded query value.
            if (part.StartsWith("https://"))
            {
                // A ".mp4" followed by a query string or fragment still counts as video.
                if (part.EndsWith(".mp4") || part.Contains(".mp4?") || part.Contains(".mp4#"))
                {
                    return "https://asgif.example?mp4=" + part.UrlEncode();
                }
                return part;
            }

            // Relative paths under "opt/" are joined to the image server with their leading slash
            // removed, so "/opt/a.jpg" and "opt/a.jpg" give the same address.
            if (part.StartsWithAny("/opt/", "opt/"))
                return ImageServer + part.TrimStart("/");

            return "https://word-images.cdn.example/opt/" + part;
        }

        /// <summary>
        /// Returns an empty string when the sense has no ID. The user's own choice wins over the
        /// server's selected image, and the fallback is the "pick" placeholder in the current
        /// theme.
        /// </summary>
        public async Task<string> GetThumbnailUrl()
        {
            if (ID.LacksValue()) return string.Empty;

            var image = User.Current.ImageSelections.GetOrDefault(ID);
            if (image.HasValue()) return ToFullUrl(image);

            // In image-picking mode the server selection is skipped, so the placeholder appears
            // until the user chooses.
            if (UI.Pages.Definition.Mode != WordViewMode.PickImages)
            {
                var images = await Word.GetImages();
                var image1 = images?.Selected;
                if (image1 != null && image1.TryGetValue(ID, out var imageUri) && imageUri.HasValue())
                    return ToFullUrl(imageUri);
            }

            return "https://cdn.example/images/pick" + UI.UIContext.IsDark().OnlyWhen("-dark") + ".png?v=1";
        }

        string RenderTemplate => WordTemplateExtension.GetFile("html/templates/sense.html");

        internal WordSense Link(Word word) => this.Set(x => x.Word = word);

        public bool IsPhrase()
        {
            if (Type.IsAnyOf("Idiom", "Phrasal verb")) return true;
            return false;
        }

        string GetUsageContext()
        {
            var context = Context.ToLowerOrEmpty();
            if (IsPhrase()) return context;
            // For non-phrases, domain and context are joined with " - " after empty parts are
            // dropped, e.g. "law - formal".
            return new[] { Domain.ToLowerOrEmpty(), context }.Trim().ToString(" - ");
        }

        public string GetPhrase()
        {
            if (!IsPhrase()) return null;
            // For idioms and phrasal verbs the Domain field holds the phrase text.
            return Domain.CapitaliseFirstLetter();
        }

        internal string GetUsageType() => $"{Type.ToLowerOrEmpty()}{GetUsageContext().WithWrappers(" (", ")")}";

        internal string GetCustomFontClass()
        {
            if (User.Current.NativeLanguage != null && User.Current.NativeLanguage.Name == "Myanmar")
                return "class=\"customFont-ZAWGYIONE\"";
            else
                return string.Empty;
        }

        /// <summary>
        /// The photo setting is awaited first; every placeholder is then replaced in turn, and the
        /// translation placeholders are filled last by InjectTranslation.
        /// </summary>
        public async Task<string> Render()
        {
            var checkIfThePhotoShouldShow = await CheckIfThePhotoShouldShow();

            var result = RenderTemplate.Replace("#Category#", GetUsageType().RenderHtml(Word));
            result = result.Replace("#CustomFontClass#", GetCustomFontClass());
            result = result.Replace("#Definition#", RenderDefinition());
            result = result.Replace("#Examples#", RenderExamples());
            result = result.Replace("#Phrase#", GetPhrase().HtmlSafe().WithWrappers("<div class='phrase'>", "</div>"));
            result = result.Replace("#ID#", ID);
            result = result.Replace("#Usage#", RenderUsageTips());
            // The play control is hidden when there is no speech text, which is always the case
            // for translation senses.
            result = result.Replace("#CanPlay#", "display:none;".Unless(GetPronounceText().HasValue()));
            result = result.Replace("#DefinitionGIFS#", checkIfThePhotoShouldShow);
            result = result.Replace("#DARK-SUFFIX#", UI.UIContext.IsDark().OnlyWhen("-dark"));

            return InjectTranslation(result);
        }

        /// <summary>
        /// Returns the strings "true" or "false" because the value is put straight into the
        /// template. A missing setting counts as "Always".
        /// </summary>
        async Task<string> CheckIfThePhotoShouldShow()
        {
            string checkIfThePhotoShouldShow;
            string thePhotoShouldShow = User.Current.DefinitionGIFS.Or("Always");

            if (thePhotoShouldShow == "Never")
                return "false";

            if (thePhotoShouldShow == "Wifi Only")
            {
                // Any failure while reading the connection type hides the photo instead of passing
                // the error on.
                try
                {
                    var netConnection = await Zebble.Device.Network.GetConnectionTypes(Zebble.OnError.Throw);
                    // Other connection types count the same as Wi-Fi.
                    checkIfThePhotoShouldShow = netConnection.ContainsAny(Zebble.DeviceConnectionType.Wifi, Zebble.DeviceConnectionType.Other) ? "true" : "false";
                }
                catch
                {
                    checkIfThePhotoShouldShow = "false";
                }
            }
            else
            {
                checkIfThePhotoShouldShow = "true";
            }

            return checkIfThePhotoShouldShow;
        }

        IEnumerable<string> PickUsageTips(bool html = true)
        {
            // Splits a '|'-separated list and drops duplicates and the generic "word something"
            // entries, linking unknown words only when rendering HTML.
            string[] csvSplitter(string text) => text.OrEmpty().Split('|')
               .Trim().Distinct()
               .Except(Word?.ToString() + " something")
               .Except(Word?.ToString() + " (something)").Select(v => html ? v.LinkUnknownWords(Word) : v).ToArray();

            var grammar = new[] { Usage, Grammar, Regulation, Format }
                     .Trim().SelectMany(text =>
                     {
                         // The paired grammar labels are removed in both word orders before the
                         // text is checked for being empty.
                         text = text.Remove("Transitive|intransitive");
                         text = text.Remove("Intransitive|transitive");
                         text = text.Remove("Countable|uncountable");
                         text = text.Remove("Uncountable|countable");

                         if (text.LacksValue()) return Enumerable.Empty<string>();

                         // Outer parentheses are removed only when the text holds a single '(', so
                         // "(a) or (b)" stays as it is.
                         if (text.StartsWith("(") && text.EndsWith(")") && text.AllIndicesOf('(').IsSingle())
                         {
                             text = text.TrimStart("(").TrimEnd(")");
                         }
                         text = text.CapitaliseFirstLetter();

                         return csvSplitter(text).Trim();
                     });

            foreach (var item in grammar)
                yield return item;

            if (British) yield return "<img style='width:20px; height:12px' src='https://cdn.example/images/flag-uk.png'/> ".OnlyWhen(html) + "British";
            if (American) yield return "<img style='width:20px; height:12px' src='https://cdn.example/images/flag-us.png'/>".OnlyWhen(html) + "American";

            var synonyms = csvSplitter(Synonyms);
            // The label becomes plural only when there are two or more entries.
            if (synonyms.Any()) yield return "⇄ Synonym" + (synonyms.Length > 1).OnlyWhen("s") + ": " + synonyms.ToString(", ");

            var opposites = csvSplitter(Opposite);
            if (opposites.Any()) yield return "◑ Antonym" + (opposites.Length > 1).OnlyWhen("s") + ": " + opposites.ToString(", ");
        }

        string RenderUsageTips()
        {
            return PickUsageTips(true).Trim()
                                        .Select(x => "<div class='usage-tips'>" + x + "</div>").ToString("");
        }

        public string GetExample() => Examples.OrEmpty().ToLines().Trim().PickRandom();

        string RenderExamples()
        {
            return Examples.OrEmpty().ToLines().Trim()
                           .Select(v => "<div class='example'>" + v.RenderHtml(Word) + "</div>").ToString("");
        }

        string RenderDefinition()
        {
            return Definition.CapitaliseFirstLetter().RenderHtml(Word);
        }
        public string GetUsageTips()
        {
            // The plain-text summary is cut by Summarize(50).
            return PickUsageTips(false).Trim().ToLinesString().Summarize(50);
        }

        public bool HasUsageTips() => PickUsageTips(false).Any();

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

            // When translation is not needed, the text is empty and the section gets the "hidden"
            // class; a missing translation ends with "?" and so is not marked "translated".
            return template.Replace("#TRANSLATION#", translationLinkText.OnlyWhen(NeedsTranslation))
                           .Replace("#TRANSLATION-CLASS#", NeedsTranslation ? "translated".Unless(translationLinkText.EndsWith("?")) : "hidden");
        }

        public string GetTranslationLinkText()
        {
            var result = GetTranslation();

            var nativeLang = User.Current.NativeLanguage?.ToString().TrimFrom("(");

            // With no translation, the link text is the native language name up to its first "("
            // followed by "?".
            return result.Or(nativeLang + "?");
        }

        public string GetTranslation() => Translation.For(Word.Text)?.For(this).ToString(", ");

        /// <summary>
        /// The condition is also true when no native language is set, since the null short code
        /// differs from "en".
        /// </summary>
        protected bool NeedsTranslation { get => User.Current.SeeTranslations && User.Current.NativeLanguage?.ShortCode != "en"; }
    }
}
