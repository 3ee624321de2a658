/*
 * Represents a vocabulary entry and gathers its content on demand: senses, videos, songs, quotes,
 * news, images and similar-sounding words. Most content accessors first load WordContent through
 * LoadContent, which makes callers wait in turn on a polling flag. Video, song, quote and news
 * results are then filtered by the current user's example settings. Rendering methods turn these
 * pieces into HTML strings. Several values (all forms, similars, the offensive check) are kept in
 * fields after first use, and equality and hashing go by ID alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zebble;
using SolveRio;

namespace Domain
{
    public partial class Word : IEquatable<Word>
    {
        public bool JuniorFriendly = true;
        /// <summary>
        /// Filled by Similars once content has loaded; it stays null when content is missing, so
        /// later calls try again.
        /// </summary>
        string[] similars;

        /// <summary>
        /// Holds the result of IsDirtyOrAdult; it is null until the first check.
        /// </summary>
        bool? isDirtyOrAdult;
        /// <summary>
        /// Filled on the first read of AllForms and reused after that.
        /// </summary>
        string[] allForms;
        /// <summary>
        /// Null until LoadContent completes; a subclass can set it beforehand so that loading is
        /// skipped.
        /// </summary>
        protected WordContent Content;
        /// <summary>
        /// True while a WordContent load is running; other LoadContent callers poll until it is
        /// cleared.
        /// </summary>
        bool IsLoadingContent;
        public bool IsRemoved;

        /// <summary>
        /// Created on the first GetImages call and reused by later calls.
        /// </summary>
        WordImages Images;
        public int ID, Rank;
        public string Text, PrimaryMeaning, OtherForms;

        /// <summary>
        /// The ID of the sense that PrimaryMeaning comes from.
        /// </summary>
        public string PrimarySenseId;

        /// <summary>
        /// A single word or a phrase (idiom, phrasal verb).
        /// </summary>
        public WordType Type = WordType.Word;

        /// <summary>
        /// The casing that ToString and EnsureCasing apply: "lower", "UPPER", or anything else for
        /// proper case. It follows the current user's setting.
        /// </summary>
        public static string DesiredCasing;

        public string BritishPhonetic => Domain.Phonetic.GetPhonetic(this).British;
        public string AmericanPhonetic => Domain.Phonetic.GetPhonetic(this).American;

        public string[] AllForms
        {
            get
            {
                // The other forms are trimmed, the word's own text is added last, and all of them
                // are lowercased; for example, OtherForms "Runs, Ran" with Text "Run" gives
                // "runs", "ran", "run".
                return allForms ??= OtherForms.OrEmpty().Split(',').Trim().Concat(Text).ToLower().ToArray();
            }
        }

        /// <summary>
        /// Space-separated parts are lowercased and joined with hyphens, so "Give Up" becomes
        /// "give-up".
        /// </summary>
        public string Key => Text.ToLower().Split(' ').ToString("-");

        public string[] GetAllForms() => AllForms;

        public bool IsDirty => TaggedWords.IsDirty(Text, Type);

        public bool IsClean() => !IsDirtyOrAdult();

        public string GetPronunciationUrl(string accent, string gender) => UrlDiscovery.GetWordPronunciationUrl(accent, gender, ID);

        public string GetAiImageUrl() => UrlDiscovery.GetImagesAIUrl(PrimarySenseId, PhotoPolice.ShouldBlur(this));

        public string VerifiedImageUrl() => UrlDiscovery.GetImagesVerifiedUrl(PrimarySenseId);

        /// <summary>
        /// The user's current note on the given sense of this word.
        /// </summary>
        public string Note(WordSense sense) => Notes.TryGetNote(this, sense);

        public Task<string> GetTipImageUrl(string example) => Task.FromResult(UrlDiscovery.GetTipImageUrl(example, PhotoPolice.ShouldBlur(this)));

        /// <summary>
        /// Two instances with the same ID count as equal in sets and dictionaries, even if their
        /// text differs.
        /// </summary>
        public bool Equals(Word other) => ID == other.ID;
        public override int GetHashCode() => ID.GetHashCode();

        /// <summary>
        /// Choosing ToLearn also passes the word to BackgroundLoader; any other choice only records
        /// the status.
        /// </summary>
        public void SetStatus(UserWordChoice? choice)
        {
            Status = choice;
            if (choice == UserWordChoice.ToLearn)
                BackgroundLoader.Load(this);
        }

        public async Task<WordImages> GetImages()
        {
            // The WordImages helper is made once, so repeated calls go through the same instance.
            if (Images == null) Images = new WordImages(this);
            return await Images.Load();
        }
        
        /// <summary>
        /// Video titles are compared in upper case against these names, and matching clips move
        /// ahead in Videos.
        /// </summary>
        static string[] TopPopular = { "FRIENDS", "THE BIG BANG THEORY", "HOW I MET YOUR MOTHER" };
        public async Task<Youtube[]> Videos()
        {
            if (!User.Current.IncludeExamples(ContentType.Video))
                return new Youtube[0];

            if (Content == null) await LoadContent();
            // OrderByDescending puts matching titles first, and because it is stable the rest keep
            // their order; the result is empty if content is still null after loading.
            return Content?.GetVideos().OrderByDescending(x => x.TitleName.ToUpper().IsAnyOf(TopPopular)).ToArray() ?? new Youtube[0];
        }

        public async Task<Song[]> Songs()
        {
            if (!User.Current.IncludeExamples(ContentType.Music))
                return new Song[0];

            if (Content == null) await LoadContent();
            return Content?.Songs ?? new Song[0];
        }

        public async Task<WordSense[]> GetSenses()
        {
            if (Content == null) await LoadContent();
            var result = Content?.Senses;

            // When content could not be loaded, PrimaryMeaning is returned as a single offline
            // definition.
            if (result == null)
                return new[] { new WordSense { Definition = PrimaryMeaning, Type = "Definition (offline)" }.Link(this) };

            // Name senses are removed unless every sense is a Name, so a word that is only a name
            // still shows something; an empty array passes through unchanged.
            if (result.All(v => v.Type == "Name"))
                return result;

            return result.Except(v => v.Type == "Name").ToArray();
        }

        public async Task<WordSense> GetSense(string senseId)
        {
            var senses = await GetSenses();
            // Returns null when no sense has the given ID.
            return senses.FirstOrDefault(v => v.ID == senseId);
        }

        public async Task<WordSense[]> SensesAndTranslation(bool skipIfPerWord = false)
        {
            var senses = await GetSenses();
            var user = User.Current;

            // A translation sense is added only when there is a user who wants translations, has a
            // native language and that language is not English.
            if (user == null) return senses;
            if (!user.SeeTranslations) return senses;
            if (user.NativeLanguage == null) return senses;
            if (user.NativeLanguage.ShortCode == "en") return senses;
            var transLoc = user.GetTranslationLocation();
            // With skipIfPerWord, no separate translation sense is added when translations are
            // shown per English definition.
            if (transLoc == Domain.TranslationLocation.PerEnglishDefinition && skipIfPerWord) return senses;
            // Every translation of the text, joined with a comma and a space; if it is empty, the
            // senses are returned unchanged.
            var translation = Translation.For(Text).All().ToString(", ");
            if (translation.LacksValue()) return senses;
            var trans = new TranslationWordSense(this, translation);
            // The translation sense goes last for AfterEnglishDefinitions and first for any other
            // location.
            if (transLoc == Domain.TranslationLocation.AfterEnglishDefinitions)
                return senses.Concat(trans).ToArray();

            return senses.Prepend(trans).ToArray();
        }

        public async Task<Quote[]> Quotes()
        {
            if (!User.Current.IncludeExamples(ContentType.Quote))
                return new Quote[0];

            if (Content == null) await LoadContent();
            return Content?.GetQuotes() ?? new Quote[0];
        }

        public virtual async Task<News[]> News()
        {
            // Junior users never get news, whatever their example settings are.
            if (User.Current.AgeType == "Junior") return new News[0];
            if (!User.Current.IncludeExamples(ContentType.News)) return new News[0];
            // A null result from NewsLoader becomes an empty array.
            return await new NewsLoader(this).Load() ?? new News[0];
        }

        public async Task LoadContent()
        {
            // Waits in 100 ms steps while another call is loading, then returns if that call has
            // already filled Content.
            while (IsLoadingContent)
                await Task.Delay(100);

            if (Content != null) return;

            // WordContent.For answers offline content when the load fails, so the flag is always
            // cleared.
            IsLoadingContent = true;

            Content = await WordContent.For(this);

            IsLoadingContent = false;
        }

        public string OffensiveWarning()
        {
            return Words.Offensive.Contains(Text) ? @"<div style=""background:red; padding: 15px; color:#fff; text-align:center;"">⚠️ This word can be offensive</div>" : string.Empty;
        }

        internal async Task<string> GenerateSimilarsHtml()
        {
            var values = await Similars();
            if (values.None()) return string.Empty;

            // Each similar word becomes a link to the peek command with the word URL-encoded, and
            // the links fill the #Items marker of the similars template.
            var items = values.Select(s => @$"<a class=""similar-item"" href=""http://play-peek-command/{s.UrlEncode()}"">{s}</a>").ToString("");
            var html = WordTemplateExtension.GetFile("html/templates/similars.html");
            return html.Replace("#Items", items);
        }

        public async Task<Example[]> GetExamples()
        {
            var contents = new List<Example>();
            // News is started without awaiting, so it runs while videos, quotes and songs load one
            // after another.
            var newsTask = News();

            var videos = await Videos();
            var quotes = await Quotes();
            var songs = await Songs();
            var news = await newsTask;

            // Items are interleaved per round as quote, video, song, news, taking at most ten of
            // each kind; for example, 3 quotes and 12 videos give q,v,q,v,q,v followed by 7 more
            // videos, 13 items in all.
            for (var k = 0; k < 10; k++)
            {
                if (k < quotes.Length) contents.Add(quotes[k]);
                if (k < videos.Length) contents.Add(videos[k]);
                if (k < songs.Length) contents.Add(songs[k]);
                if (k < news.Length) contents.Add(news[k]);
            }

            return contents.ToArray();
        }

        /// <summary>
        /// The example at the index among the loaded senses' examples (null past the end).
        /// </summary>
        public string GetExample(int index) => WordContent.LoadedOrEmpty(this).Senses.SelectMany(x => x.GetExamples()).ElementAtOrDefault(index);

        /// <summary>
        /// Takes one example per sense first, then fills the shortfall with random quotes under 80
        /// characters; for example, quantity 5 with 2 sense examples and 10 short quotes adds 3
        /// quotes.
        /// </summary>
        public async Task<string[]> GetExampleSentences(int quantity)
        {
            var senses = await GetSenses();
            var result = senses.Select(x => x.GetExample()).Trim().Take(quantity).ToArray();

            var stillNeeded = quantity - result.Length;
            if (stillNeeded > 0)
            {
                var sentences = (await Quotes())
                    .Select(x => x.Text)
                    .Where(v => v.Length < 80)
                    .ToArray();

                // The shortfall is capped at the number of short quotes available.
                stillNeeded = stillNeeded.LimitMax(sentences.Length);
                if (stillNeeded > 0)
                    result = result.Concat(sentences.PickRandomUpTo(stillNeeded)).ToArray();
            }

            return result;
        }

        public async Task<string> RenderWordSenseHtml()
        {
            var all = new StringBuilder();
            foreach (var item in await SensesAndTranslation(skipIfPerWord: true))
                all.AppendLine(await item.Render());

            return all.ToString().OrEmpty();
        }

        public async Task<string[]> RenderExamples()
        {
            var content = await GetExamples();

            var inOfflineMode = await UI.UIContext.IsOffline();
            // When offline, video examples are removed and a banner with a retry link is put
            // first.
            if (inOfflineMode) content = content.Except(x => x is Youtube).ToArray();

            var output = content.Select(x => x.RenderHtml()).ToList();

            if (inOfflineMode)
                output.Insert(0, @"<div style=""background:#aaa; padding: 20px; color:#fff; text-align:center;"">Connect to network for more examples.<br/><a href=""http://refresh-command/"">Retry</a></div>");

            return output.ToArray();
        }

        public void RemoveFromCache()
        {
            // Deletes only the cached content file; the Content already in memory stays as it is.
            var file = new WordContentLoader(this).File;
            if (file.Exists()) file.Delete();
        }

        /// <summary>
        /// A favoured rank of 0 means none, so the word's own rank is shown, e.g. "#1,532".
        /// </summary>
        public string DefaultRankText()
        {
            var favouredRank = Words.GetFavouredRank(this);
            return (favouredRank == 0 ? Rank : favouredRank).RankText();
        }

        public string GetContentUrl() => $"http://words.example/?{Text.UrlEncode()}";

        /// <summary>
        /// Shows the phonetic wrapped in slashes, followed by the rank, such as "/rʌn/ #120".
        /// </summary>
        public string GetPhoneticRank() => $"{Domain.Phonetic.GetPhonetic(this).ToString().WithWrappers("/")} {$"#{Rank}"}";

        public string ImageUrl => "https://images.example/legacy/" + Text + ".jpg";

        /// <summary>
        /// The offensive and adult-only lists are checked once and the result is kept.
        /// </summary>
        public bool IsDirtyOrAdult() => (isDirtyOrAdult ??= Words.Offensive.Contains(Text) || Words.AdultOnly.Contains(Text));

        public async Task<string[]> Similars()
        {
            if (similars != null) return similars;
            await LoadContent();
            if (Content == null) return new string[0];
            // SoundsLike is a comma-separated list that is split into trimmed entries and kept for
            // later calls.
            return similars = Content.SoundsLike.OrEmpty().Split(',').Trim().ToArray();
        }

        /// <summary>
        /// Can be changed only through SetStatus.
        /// </summary>
        public UserWordChoice? Status { get; private set; }

        /// <summary>
        /// The displayed text follows DesiredCasing.
        /// </summary>
        public override string ToString() => EnsureCasing(Text);

        /// <summary>
        /// No desired casing, or an unknown one, falls back to proper case.
        /// </summary>
        public static string EnsureCasing(string text) => DesiredCasing switch
        {
            "lower" => text.ToLower(),
            "UPPER" => text.ToUpper(),
            _ => text.ToProperCase()
        };
    }
}
