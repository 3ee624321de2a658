/*
 * Holds one sense of a word, deserialized from short JSON keys, and turns it into tips, spoken
 * text and rendered HTML. Link must attach the owning Word before the phrase check, translation
 * lookup, image blur decision and rendering can use it. Render fills an HTML template by replacing
 * placeholder tokens with the definition, examples, usage tips, phrase and photo setting. It then
 * injects translation text according to the current user's settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Olive;
using SolveRio;

namespace Domain
{
    public class WordSense : IPlayableContent
    {
        /// <summary>
        /// Not serialized and set only by Link; while it is null, IsPhrase relies on Type alone,
        /// and GetTranslation needs it to be set.
        /// </summary>
        [JsonIgnore] public Word Word;

        [JsonProperty("id")]public string ID {get;set;}

        [JsonProperty("de")] public string Definition { get; set; }

        [JsonProperty("do")]public string Domain {get;set;}

        [JsonProperty("ty")] public string Type { get; set; }

        [JsonProperty("ex")] public string Examples { get; set; }

        [JsonProperty("use")]public string Usage {get;set;}

        [JsonProperty("co")]public string Context {get;set;}

        [JsonProperty("fo")]public string Format {get;set;}

        [JsonProperty("sy")]public string Synonyms {get;set;}

        [JsonProperty("op")]public string Opposite {get;set;}

        [JsonProperty("gr")]public string Grammar {get;set;}

        [JsonProperty("re")]public string Regulation { get; set; }

        /// <summary>
        /// The word is British
        /// </summary>
        /// <value><c>true</c> if british; otherwise, <c>false</c>.</value>
        [JsonProperty("br")]public bool British { get; set; }

        [JsonProperty("tp")]public string Tips { get; set; }

        /// <summary>
        /// The word is American
        /// </summary>
        /// <value><c>true</c> if american; otherwise, <c>false</c>.</value>
        [JsonProperty("am")]public bool American { get; set; }

        [JsonProperty("cl")]public string[] Collocations { get; set; }

        /// <summary>
        /// Returns the same instance so the call can be chained.
        /// </summary>
        public WordSense Link(Word word)
        {
            Word = word;
            return this;
        }

        public string GetTips()
        {
            // Joins Domain (left out for phrases), Regulation, Context and Usage with commas, then
            // re-splits so multi-value fields break apart. The generic labels Modern, General and
            // Neutral are dropped, and entries are capitalised and de-duplicated; e.g. Context
            // "US" and Usage "informal" end as "USA, Informal".
            var result = new[] { Domain.Unless(IsPhrase()), Regulation, Context, Usage }
                .Trim()
                .ToString(", ")
              .Split(',')
              .Trim()
              .Except("Modern", "General", "Neutral")
              .Select(x => x.CapitaliseFirstLetter())
              .Distinct()
              .ToList();

            // The renames run in order, so several spellings of a country can collapse into the
            // same label, and the final Distinct removes the duplicates this creates.
            if (result.Contains("Northern Ireland")) result.Replace("Northern Ireland", "N. Ireland");
            if (result.Contains("United Kingdom")) result.Replace("United Kingdom", "UK");
            if (result.Contains("United States of America")) result.Replace("United States of America", "USA");
            if (result.Contains("United States")) result.Replace("United States", "USA");
            if (result.Contains("US")) result.Replace("US", "USA");
            if (IsPhrase()) result.Remove("Idiomatic");

            // When both UK and USA are present, both labels are dropped.
            if (result.Contains("UK") && result.Contains("USA"))
            {
                result.Remove("UK");
                result.Remove("USA");
            }

            return result.Distinct().ToString(", ");
        }

        /// <summary>
        /// Parses the Tips text into ProTips and, by default, adds a Collocations tip listing up to
        /// three distinct collocations, one per line, each with a diamond bullet.
        /// </summary>
        public ProTip[] GetUsageTips(bool includeCollocations = true)
        {
            var result = ProTip.ParseAll(Tips, this);

            if (includeCollocations)
            {
                var collocs = Collocations.Trim().Distinct().Take(3).Select(x => "◆ " + x.CapitaliseFirstLetter())
                    .ToLinesString();

                if (collocs.HasValue())
                {
                    var newItem = new ProTip(this) { Title = "Collocations", Description = "It often appears as:", Example = collocs };

                    // With more than two parsed tips the collocations go third; for example, with
                    // 5 tips they are inserted at index 2. Otherwise they go last.
                    if (result.Count > 2) result.Insert(2, newItem);
                    else result.Add(newItem);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns the longest example line, or empty when there are none.
        /// </summary>
        public string GetPrimaryExample() => Examples.OrEmpty().ToLines().Trim().WithMax(x => x.Length).OrEmpty();

        /// <summary>
        /// Gives the definition, followed by ". For example, " and the primary example when there
        /// is one.
        /// </summary>
        public string GetAudioText()
        {
            return Definition + GetPrimaryExample().WithPrefix(". For example, ");
        }

        public WordSense Normalize()
        {
            Definition = Definition.FormatAsParagraph();

            return this;
        }

        /// <summary>
        /// Returns true for the idiom, phrasal verb and phrase types. Otherwise a linked sense
        /// counts as a phrase when its Domain contains the word's text as a whole word, in which
        /// case GetPhrase returns that Domain.
        /// </summary>
        public bool IsPhrase()
        {
            if (Type.IsAnyOf("idiom", "phrasal verb", "phrase")) return true;
            if (Word == null) return false;             
            if (Domain.IsEmpty()) return false;

            return Domain.ContainsWholeWord(Word.Text, false);
        }

        public string VerifiedImageUrl() => UrlDiscovery.GetImagesVerifiedUrl(ID);

        public string AiImageUrl(bool blurred) => UrlDiscovery.GetImagesAIUrl(ID, blurred);

        /// <summary>
        /// Whether the AI image is blurred is decided for the owning word by PhotoPolice.
        /// </summary>
        public string GetAiImageUrl() => AiImageUrl(PhotoPolice.ShouldBlur(Word));

        public string[] GetExamples() => Examples.OrEmpty().ToLines().Trim().ToArray();

        /// <summary>
        /// Picks one example line at random, so repeated calls can differ.
        /// </summary>
        public string GetExample() => Examples.OrEmpty().ToLines().Trim().PickRandom();

        /// <summary>
        /// For phrases, Domain holds the phrase itself, so only the context is used. Otherwise, for
        /// example, Domain "Law" with Context "Formal" gives "law - formal".
        /// </summary>
        string GetUsageContext()
        {
            var context = Context.ToLowerOrEmpty();
            if (IsPhrase()) return context;
            return new[] { Domain.ToLowerOrEmpty(), context }.Trim().ToString(" - ");
        }

        public string GetPhrase()
        {
            if (!IsPhrase()) return null;
            return Domain.CapitaliseFirstLetter();
        }

        /// <summary>
        /// Builds the category text; for example, Type "Noun" with Domain "Law" and no context
        /// gives "noun" followed by "law" in brackets.
        /// </summary>
        internal string GetUsageType() => $"{Type.ToLowerOrEmpty()}{GetUsageContext().WithWrappers(" (", ")")}";

        /// <summary>
        /// Builds text for speech: the definition, then "For example" and each example on its own
        /// line. Slashes are read as "or", lines ending in a letter or digit get a full stop, and
        /// HTML tags are stripped.
        /// </summary>
        public virtual string GetPronounceText() => $"{Definition}.\n{Examples.WithPrefix("For example\n")}".ToLines().Trim()
                   .Select(line =>
                   {
                       line = line.Replace("/", " or ");
                       if (line.Last().IsLetterOrDigit()) line += ".";

                       return line.RemoveHtmlTags();
                   }).ToLinesString();

        /// <summary>
        /// The link text is shown only when NeedsTranslation holds. The class token becomes
        /// "hidden" when no translation is needed, and empty when the text is just the
        /// native-language placeholder ending in "?"; otherwise it is "translated".
        /// </summary>
        protected virtual string InjectTranslation(string template)
        {
            var translationLinkText = GetTranslationLinkText();

            return template.Replace("#TRANSLATION#", translationLinkText.OnlyWhen(NeedsTranslation))
                           .Replace("#TRANSLATION-CLASS#", NeedsTranslation ? "translated".Unless(translationLinkText.EndsWith("?")) : "hidden");
        }

        string RenderTemplate => WordTemplateExtension.GetFile("html/templates/sense.html");

        /// <summary>
        /// Native speakers of Myanmar get a custom-font class attribute; everyone else gets an
        /// empty string.
        /// </summary>
        internal string GetCustomFontClass()
        {
            if (User.Current.NativeLanguage != null && User.Current.NativeLanguage.Name == "Myanmar")
                return "class=\"customFont-ZAWGYIONE\"";
            else
                return string.Empty;
        }

        public async Task<string> Render()
        {
            // The photo setting is awaited first, because the template replacements below run
            // synchronously.
            var checkIfThePhotoShouldShow = await CheckIfThePhotoShouldShow();

            var result = RenderTemplate.Replace("#Category#", GetUsageType().RenderHtml(Word));
            result = result.Replace("#CustomFontClass#", GetCustomFontClass());
            result = result.Replace("#Definition#", RenderDefinition());
            result = result.Replace("#Examples#", RenderExamples());
            result = result.Replace("#Phrase#", GetPhrase().HtmlSafe().WithWrappers("<div class='phrase'>", "</div>"));
            result = result.Replace("#ID#", ID);
            result = result.Replace("#Usage#", RenderUsageTips());
            // The play control is hidden with inline CSS when there is no text to pronounce.
            result = result.Replace("#CanPlay#", "display:none;".Unless(GetPronounceText().HasValue()));
            result = result.Replace("#DefinitionGIFS#", checkIfThePhotoShouldShow);
            result = result.Replace("#DARK-SUFFIX#", UI.UIContext.IsDark().OnlyWhen("-dark"));

            return InjectTranslation(result);
        }

        /// <summary>
        /// Returns the strings "true" or "false" for the template, and the setting defaults to
        /// Always. Wifi Only shows photos on Wi-Fi or Other connections, and hides them when the
        /// connection check throws.
        /// </summary>
        async Task<string> CheckIfThePhotoShouldShow()
        {
            string checkIfThePhotoShouldShow;
            string thePhotoShouldShow = User.Current.DefinitionGIFS.Or("Always");

            if (thePhotoShouldShow == "Never")
                return "false";

            if (thePhotoShouldShow == "Wifi Only")
            {
                try
                {
                    var netConnection = await Zebble.Device.Network.GetConnectionTypes(Zebble.OnError.Throw);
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

        /// <summary>
        /// Yields grammar notes from Usage, Grammar, Regulation and Format, then British and
        /// American markers, then synonyms and antonyms. Fields are split on "|", and placeholder
        /// entries such as the word followed by "something" are dropped. In HTML mode, entries link
        /// unknown words and the regional markers get flag images.
        /// </summary>
        IEnumerable<string> PickUsageTips(bool html = true)
        {
            string[] csvSplitter(string text) => text.OrEmpty().Split('|')
               .Trim().Distinct()
               .Except(Word?.ToString() + " something")
               .Except(Word?.ToString() + " (something)").Select(v => html ? v.LinkUnknownWords(Word) : v).ToArray();

            var grammar = new[] { Usage, Grammar, Regulation, Format }
                     .Trim().SelectMany(text =>
                     {
                         // Paired alternatives such as Transitive|intransitive are removed before
                         // splitting, so they do not turn into two separate entries.
                         text = text.Remove("Transitive|intransitive");
                         text = text.Remove("Intransitive|transitive");
                         text = text.Remove("Countable|uncountable");
                         text = text.Remove("Uncountable|countable");

                         if (text.LacksValue()) return Enumerable.Empty<string>();

                         // A note wrapped in a single pair of parentheses is unwrapped, so
                         // "(informal)" becomes "Informal". A note with a second "(" inside keeps
                         // its brackets.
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
            // For example, two synonyms give "⇄ Synonyms: a, b", while a single one gets the
            // singular label.
            if (synonyms.Any()) yield return "⇄ Synonym" + (synonyms.Length > 1).OnlyWhen("s") + ": " + synonyms.ToString(", ");

            var opposites = csvSplitter(Opposite);
            if (opposites.Any()) yield return "◑ Antonym" + (opposites.Length > 1).OnlyWhen("s") + ": " + opposites.ToString(", ");
        }

        string RenderUsageTips()
        {
            return PickUsageTips(true).Trim()
                                        .Select(x => "<div class='usage-tips'>" + x + "</div>").ToString("");
        }

        string RenderExamples()
        {
            return Examples.OrEmpty().ToLines().Trim()
                           .Select(v => "<div class='example'>" + v.RenderHtml(Word) + "</div>").ToString("");
        }

        string RenderDefinition()
        {
            return Definition.CapitaliseFirstLetter().RenderHtml(Word);
        }
        /// <summary>
        /// When there is no translation, falls back to the native language name, cut at any "(",
        /// followed by "?"; InjectTranslation recognises this fallback by the trailing "?".
        /// </summary>
        public string GetTranslationLinkText()
        {
            var result = GetTranslation();

            var nativeLang = User.Current.NativeLanguage?.ToString().TrimFrom("(");

            return result.Or(nativeLang + "?");
        }

        /// <summary>
        /// Returns null when the word has no translation entry; multiple translations for this
        /// sense are joined with commas.
        /// </summary>
        public string GetTranslation() => Translation.For(Word.Text)?.For(this).ToString(", ");

        /// <summary>
        /// True only when the user opted to see translations and the native language's short code
        /// is not "en". A user with no native language set also qualifies, because the null code
        /// differs from "en".
        /// </summary>
        protected bool NeedsTranslation { get => User.Current.SeeTranslations && User.Current.NativeLanguage?.ShortCode != "en"; }
    }
}
