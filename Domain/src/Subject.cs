/*
 * Describes a subject the user can like or study, such as a profession, person or topic. Its JSON
 * is mapped from short keys. The word list and frequencies load lazily: LoadDetails fetches the
 * details, and those details then fill WordsSense either from parsed frequencies or from used word
 * IDs. Liking or neutralizing a profession starts a fire-and-forget refresh of personal ranking.
 * Type flags all derive from CategoryId or exact Name matches.
 */
namespace Domain
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Olive;
    using SolveRio;
    public partial class Subject
    {
        private const int PublicSubjectId = 721;

        [JsonProperty("i")]
        public int Id { get; set; }

        public bool IsPseudo => Id == 0;
        public bool IsPublic => Id == PublicSubjectId;

        [JsonIgnore]
        public string Type
        {
            // The checks run in order, so a subject named "My Words" reports "my" even if it also
            // has a custom list ID.
            get
            {
                if (IsMyWords()) return "my";
                if (IsAll()) return "all";
                if (IsCustom()) return "custom";
                return "subject";
            }
        }

        [JsonProperty("n")]
        public string Name { get; set; }
        public bool IsLexi => Name == "Lexi";
        [JsonProperty("ci")]
        public int CategoryId { get; set; }
        [JsonProperty("s")]
        public string Info { get; set; }
        [JsonProperty("p")]
        public int? Priority { get; set; }
        [JsonProperty("sn")]
        public string ShortName { get; set; }
        public string SortKey => Name + " " + ShortName + " " + ToString();
        [JsonProperty("pn")]
        public bool Pinned { get; set; }
        [JsonIgnore]
        public GroupMapping ParentGroup { get; set; }
        [JsonIgnore]
        public Category ParentCategory { get; set; }
        [JsonIgnore]
        public string IconName { get; set; }
        [JsonIgnore]
        public bool IsLiked { get; set; }
        [JsonIgnore]
        public bool IsChallengeRequired { get; set; } = true;

        [JsonIgnore]
        public int ReviewWordsCount { get; private set; }

        [JsonIgnore]
        string customWordListId;
        [JsonIgnore]
        public string CustomWordListId
        {
            get => customWordListId;
            set
            {
                customWordListId = value;
            }
        }

        [JsonIgnore]
        SubjectWordList wordsSense;
        [JsonIgnore]
        public SubjectWordList WordsSense
        {
            get => wordsSense ?? (wordsSense = new SubjectWordList(this));
            set => wordsSense = value;
        }

        /// <summary>
        /// The count is the largest of the loaded frequencies, the loaded words and the built-in
        /// table entry.
        /// </summary>
        [JsonIgnore]
        public int WordCount => Math.Max(Math.Max(Frequencies?.Count ?? 0, WordsSense?.Count ?? 0), GetHardCodedWordCount());

        [JsonIgnore]
        public bool CanTranslate => IsProfession() || IsTopic();

        int GetHardCodedWordCount()
        {
            var id = Id + ":";
            var data = "554:8727|606:4712|671:6378|524:3246|527:6908|528:7532|530:5691|532:9489|533:6564|534:5432|535:12647|540:4201|541:6229|544:6563|545:6411|546:4634|549:7781|551:5584|552:5710|560:11218|562:7027|564:6597|566:12716|568:5627|572:5272|573:4321|574:5640|589:7280|596:8413|597:3749|599:6810|600:11205|601:6895|604:5975|608:8275|613:7965|614:6812|616:7480|618:5950|619:7190|620:4065|621:6390|629:7754|630:3669|631:8479|632:7221|633:6329|634:4921|639:5085|640:5447|642:4502|644:3390|646:7751|649:4905|650:6947|654:6991|657:8443|660:4080|661:6222|673:6961|676:4785|678:4733";
            // The prefix includes the colon, so an Id matches only an entry whose key is exactly
            // that Id. An Id with no entry yields 0 through FirstOrDefault.
            return data.Split('|').Where(x => x.StartsWith(id)).Select(x => x.Split(':').Last().To<int>()).FirstOrDefault();
        }

        static List<string> Loading = new List<string>();

        [JsonIgnore]
        public ConcurrentDictionary<Word, double> Frequencies
        {
            get
            {
                if (frequencies != null) return frequencies;
                // Before details load, a new empty dictionary is returned and nothing is cached. A
                // call after LoadDetails will therefore still parse the real data.
                if (Details == null) return new ConcurrentDictionary<Word, double>();

                Loading.Add(Name);
                frequencies = new ConcurrentDictionary<Word, double>();
                // The text "a:0.5|b:0.2" splits into [a, 0.5, b, 0.2] and is read in pairs. Words
                // unknown to Words.ByText are skipped, the first value wins for a duplicate word,
                // and a trailing odd token is ignored.
                var data = (Details?.WordFrequencies).OrEmpty().Split(new[] { '|', ':' }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < data.Length - 1; i += 2)
                {
                    var word = Domain.Words.ByText(data[i]);
                    if (word != null)
                        frequencies.TryAdd(word, data[i + 1].FastToDouble());
                }

                return frequencies;
            }
        }

        [JsonIgnore]
        public SubjectDetail Details { get; set; }

        /// <summary>
        /// GetAwaiter does not wait, so the ranking update runs in the background and any exception
        /// it throws is not observed here.
        /// </summary>
        public void Like()
        {
            UserSession.Current.Subjects.Like(Id, CategoryId);
            IsLiked = true;
            if (IsProfession())
                PersonalRanking.Update().GetAwaiter();
        }

        public void Neutralize()
        {
            UserSession.Current.Subjects.Neutralize(Id, CategoryId);
            IsLiked = false;

            if (IsProfession())
                PersonalRanking.Update().GetAwaiter();
        }

        /// <summary>
        /// Both parts are required: details alone, without a loaded word list, still allow a
        /// reload.
        /// </summary>
        [JsonIgnore]
        public bool HasDetails => Details != null && WordsSense.Words != null;

        public async Task LoadDetails()
        {
            if (HasDetails) return;

            // Frequencies is read only after Details is set, so the getter parses the real data
            // rather than returning an empty dictionary.
            Details = await new SubjectDetailsLoader(Id, CategoryId).Load();

            if (Details == null) return;

            if (Details.WordFrequencies.HasValue()) WordsSense.LoadWords(Frequencies.Keys);
            else WordsSense.LoadWords(Details.GetWords().Take(IsPublic ? 1500 : int.MaxValue));
        }

        [JsonIgnore]
        public string LocalImage { get; set; }

        [JsonIgnore]
        public byte[] ImageData { get; private set; }

        /// <summary>
        /// Precedence is a local image, then an author image for people, then a fixed asset for
        /// pseudo subjects (Id 0), then the personalization image.
        /// </summary>
        public string GetImage()
        {
            if (LocalImage.HasValue())
                return LocalImage;
            if (IsPerson()) return UrlDiscovery.GetAuthorImageUrl(Name.ToNameUrlKey());
            if (IsPseudo) return "Images/art/5-min.png";
            return UrlDiscovery.GetPersonalizationImageUrl(Id);
        }

        public async Task LoadImageData()
        {
            if (ImageData is not null) return;

            var url = GetImage();

            try
            {
                // The image is taken from the cache if one under two days old exists, otherwise
                // downloaded with a 30-second timeout. ConfigureAwait(false) means ImageData may
                // be set off the caller's context.
                var data = await Device.Network.FromCacheOrDownload(url.AsUri(), expiryDays: 2, timeoutSeconds: 30).ConfigureAwait(false);
                ImageData = data;
            }
            catch (System.Exception)
            {

            }
        }

        public string GetIconNameOrImage()
        {

            if (IconName.HasValue()) return IconName;
            return GetImage();
        }

        /// <summary>
        /// ShortName is used when present, otherwise Name. "Technology" shortens to "Tech", and the
        /// result is summarized to 35 characters.
        /// </summary>
        public override string ToString() => ShortName.OrEmpty().Or(Name ?? "").Replace("echnology", "ech")
            .Summarize(35);

        ConcurrentDictionary<Word, double> frequencies;

        public Word[] GetWords()
        {
            var sense = WordsSense;
            // If the word list was never loaded, it is filled from the frequency keys and stored
            // back on WordsSense.
            return sense.Words ?? (sense.Words = Frequencies.OrEmpty().Select(x => x.Key).ToArray());
        }

        public async Task<int[]> GetPeopleIds()
        {
            await LoadDetails();
            // Loads details first. "4,4,9" gives [4, 9], and missing People data gives an empty
            // array.
            return (Details?.People).OrEmpty().Split(",").Select(x => x.FastToInt()).Distinct().ToArray();
        }

        public static Subject All() => new Subject { Name = "All Words" };

        public bool IsAll() => Name == "All Words";
        public bool IsCustom() => CustomWordListId.HasValue();
        public bool Is1500EssentialWords() => Name == "1500 Essential Words";
        public bool IsMyWords() => Name == "My Words";

        public void CountWordsToReview(int[] reviewWordIds)
        {
            var ids = GetWords().Select(x => x.ID).ToHashSet();
            // ReviewWordsCount counts the given IDs that belong to this subject. Intersect
            // dedupes, so a repeated ID counts once.
            ReviewWordsCount = reviewWordIds.Intersect(ids).Count();
        }

        public bool IsPerson() => IsIn(CategoryType.People);

        public bool IsMovie() => IsIn(CategoryType.MovieAndTvShows);
        public bool IsProfession() => IsIn(CategoryType.Profession);
        public bool IsExam() => IsIn(CategoryType.Exam);
        public bool IsTopic() => IsIn(CategoryType.Topic);
        public bool IsEssential() => Name.IsAnyOf("Idioms", "Phrasal Verbs");

        /// <summary>
        /// Topics need Pro except "1500 Essential Words". Professions, exams, idioms and phrasal
        /// verbs always need it.
        /// </summary>
        public bool NeedsPro() => IsProfession() || IsExam() || (IsTopic() && !Is1500EssentialWords()) || IsPhrases();

        public bool IsPhrases() => Name.IsAnyOf("Idioms", "Phrasal Verbs");

        public bool IsIn(CategoryType type) => CategoryId == (int)type;
    }
}
