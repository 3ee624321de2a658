/*
 * Represents a subject, a named word collection within a category, deserialized from short JSON
 * keys. Its details, words, frequencies and image load on demand. LoadDetails fetches a
 * SubjectDetail and fills the word list from its frequency entries, or from its used-word ids when
 * there are none. Like and Neutralize update the user session and record analytics. Depending on
 * the category, they may also refresh personal ranking.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolveRio;
using Zebble;
using Zebble.Billing;

namespace Domain
{
    public class Subject
    {
        static readonly AnalyticsScope PersonalizationScope = new("Personalize");
        [JsonIgnore] WordList words;
        [JsonIgnore] Dictionary<Word, double> frequencies;
        public static int[] PublicSubjectId = new[] { 1024, 2048, 3048 };

        [JsonProperty("i")]
        public int Id { get; set; }

        [JsonProperty("n")]
        public string Name { get; set; }

        [JsonProperty("ci")]
        public int CategoryId { get; set; }

        [JsonProperty("s")]
        public string Info { get; set; }

        [JsonProperty("p")]
        public int? Priority { get; set; }

        [JsonProperty("sn")]
        public string ShortName { get; set; }

        [JsonProperty("pn")]
        public bool Pinned { get; set; }

        [JsonIgnore]
        public GroupMapping ParentGroup { get; set; }

        [JsonIgnore]
        public Category ParentCategory { get; set; }

        [JsonIgnore]
        public string LocalImage { get; set; }

        [JsonIgnore]
        public bool IsLiked { get; set; }

        [JsonIgnore]
        public byte[] ImageData { get; private set; }

        [JsonIgnore]
        public WordList Words
        {
            get => words ?? (words = new SubjectWords(this));
            set => words = value;
        }

        /// <summary>
        /// An Id of -1 gives null; any other Id gives the category name with a trailing "s"
        /// removed.
        /// </summary>
        public string GetNature() => Id != -1 ? ParentCategory?.Name.TrimEnd("s") : null;

        /// <summary>Warning: Do not call before loading details using a call to EnsureDetails()</summary>
        public int WordCount => Math.Max(Math.Max(Frequencies?.Count ?? 0, Words?.Count ?? 0), GetHardCodedWordCount());

        /// <summary>
        /// Looks up "id:count" pairs in a fixed table, and an id absent from the table gives 0. The
        /// second filter stops id 52 from matching an entry that starts with "524:".
        /// </summary>
        int GetHardCodedWordCount()
        {
            return "554:8727|606:4712|671:6378|524:3246|527:6908|528:7532|530:5691|532:9489|533:6564|534:5432|535:12647|540:4201|541:6229|544:6563|545:6411|546:4634|549:7781|551:5584|552:5710|560:11218|562:7027|564:6597|566:12716|568:5627|572:5272|573:4321|574:5640|589:7280|596:8413|597:3749|599:6810|600:11205|601:6895|604:5975|608:8275|613:7965|614:6812|616:7480|618:5950|619:7190|620:4065|621:6390|629:7754|630:3669|631:8479|632:7221|633:6329|634:4921|639:5085|640:5447|642:4502|644:3390|646:7751|649:4905|650:6947|654:6991|657:8443|660:4080|661:6222|673:6961|676:4785|678:4733"
                .Split('|')
                .Where(x => x.StartsWith(Id.ToString()))
                .Where(x => x.StartsWith(Id + ":"))
                .Select(x => x.Split(':').Last().To<int>())
                .FirstOrDefault();
        }

        /// <summary>
        /// Parses "word:frequency" pairs separated by "|" and drops words not found by text. The
        /// result is cached even when empty, so reading it before details are loaded keeps an empty
        /// dictionary. A repeated word or a malformed number throws.
        /// </summary>
        [JsonIgnore]
        public Dictionary<Word, double> Frequencies => frequencies ?? (frequencies = (Details?.WordFrequencies).OrEmpty().Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(x => x.Split(':'))
            .Select(x => new
            {
                Word = Domain.Words.ByText(x[0]),
                Freq = double.Parse(x[1])
            })
            .Where(x => x.Word != null)
            .ToDictionary(x => x.Word, x => x.Freq));

        [JsonIgnore]
        public SubjectDetail Details { get; set; }

        public async Task LoadDetails()
        {
            if (HasDetails) return;
            Details = await new SubjectDetailsLoader(Id, CategoryId).Load();
            // Frequency keys are used when present. Otherwise the detail's word ids are used, cut
            // to 1500 for ids in PublicSubjectId.
            if (Details is not null)
                Words.LoadWords(Frequencies.Keys.ToArray().Or(Details.GetWords(PublicSubjectId.Contains(Id))).ToArray());
        }

        /// <summary>
        /// Apply is not awaited, so Like returns before any ranking work finishes.
        /// </summary>
        public void Like()
        {
            UserSession.Current.Subjects.Like(Id, CategoryId);
            Apply(isLiked: true, "Like");
        }

        public void Neutralize()
        {
            UserSession.Current.Subjects.Neutralize(Id, CategoryId);
            Apply(isLiked: false, "Unlike");
        }

        async Task Apply(bool isLiked, string action)
        {
            IsLiked = isLiked;
            RecordLikeEvent();

            Analytics.Record(action, ParentCategory?.ToString() + ":" + Name);

            if (CategoryId == 8) // UserDefined
                PersonalRanking.Update();

            if (CategoryId == 1 && UserSession.Current.PersonalizationEnabled && Zebble.Billing.BillingContext.Current.HasPro())
                await PersonalRanking.LoadQuotes();
        }

        /// <summary>
        /// Requires ParentCategory to be set, since it is dereferenced without a null check.
        /// </summary>
        void RecordLikeEvent()
        {
            Analytics.Record(PersonalizationScope, "Add/Remove", new
            {
                Category = ParentCategory.SingularName,
                Action = IsLiked ? "favourite" : "unfavourite",
                Source = ParentCategory.IsPreloadable ? "Discover Select" : "Heart Page"
            });
        }

        public bool HasDetails => Details is not null && Words?.Words is not null;

        public string GetImage()
        {
            // Order of preference: a local image, then an author image by name for category 1,
            // then a default picture for Id 0, otherwise a personalization image by Id.
            if (LocalImage.HasValue())
                return LocalImage;
            if (CategoryId == 1)
                return UrlDiscovery.GetAuthorImageUrl(Name.ToNameUrlKey());
            return Id == 0 ? "Images/art/5-min.png" : UrlDiscovery.GetPersonalizationImageUrl(Id);
        }

        /// <summary>
        /// ShortName is preferred over Name, "Technology" becomes "Tech", and the result is cut to
        /// 24 characters.
        /// </summary>
        public override string ToString() => ShortName.OrEmpty().Or(Name ?? "").Replace("echnology", "ech").Summarize(24);
        public async Task LoadImageData()
        {
            if (ImageData is not null) return;

            var url = GetImage();

            try
            {
                // Downloads go through a two-day cache with a 30-second timeout. Any failure
                // leaves ImageData null, so a later call tries again.
                var data = await Device.Network.FromCacheOrDownload(url.AsUri(), expiryDays: 2, timeoutSeconds: 30).ConfigureAwait(false);
                ImageData = data;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// When the word list is not yet filled, builds it from the frequency keys, removes
        /// duplicates and stores it back.
        /// </summary>
        public Word[] GetWords() => Words.Words ??= Frequencies.OrEmpty().Select(x => x.Key).Concat(Words.Words.OrEmpty().ExceptNull().ToArray()).Distinct().ToArray();

        public async Task<HashSet<int>> GetPeople()
        {
            await LoadDetails();
            if (!(Details?.People).HasValue()) return new HashSet<int>();
            // People holds comma-separated ids.
            return Details.People.Split(",").Select(x => x.FastToInt()).ToHashSet();
        }

        /// <summary>
        /// A sentinel subject, recognized only by its name, as IsAll shows.
        /// </summary>
        public static Subject All() => new()
        {
            Name = "All Words",
        };

        public bool IsAll() => Name == "All Words";
    }
}
