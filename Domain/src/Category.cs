/*
 * Holds one category of subject groups read from JSON under short keys, plus the liked and preview
 * state built on it for the current user. Category.Load links each subject to its group and
 * category, marks liked ones from the session into LikedStuff, builds the preview list, and then
 * loads subject details in the background. The static lookups read the Personalization registry,
 * so LoadCategories must have filled it first.
 */
using Newtonsoft.Json;
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class Category
    {
        [JsonProperty("i")]
        public int Id { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("sn")]
        public string SingularName { get; set; }
        [JsonProperty("p")]
        public bool IsPreloadable { get; set; }
        [JsonProperty("o")]
        public int Order { get; set; }
        [JsonProperty("g")]
        public System.Collections.Generic.List<GroupMapping> Groups { get; set; }

        [JsonIgnore]
        private Subject[] preloadedStuff;
        [JsonIgnore]
        public Subject[] PreloadedStuff {
            get {
                PreLoadSubjectImages();
                return preloadedStuff;
            }
        }

        /// <summary>
        /// Liked subjects come first, then higher Priority, after each group has applied its own
        /// filtering from GroupMapping.GetSubjects.
        /// </summary>
        public Subject[] GetSubjects() => Groups.SelectMany(x => x.GetSubjects()).ExceptNull().OrderByDescending(x => x.IsLiked).ThenByDescending(x => x.Priority).ToArray();
        public Subject[] GetPinnedSubjects() => Groups.SelectMany(x => x.GetSubjects()).ExceptNull().Where(x => x.Pinned).OrderByDescending(x => x.Priority).ToArray();

        public override string ToString() => Name;

        /// <summary>
        /// Loads the categories; unless told otherwise it then personalizes them (liked subjects).
        /// </summary>
        public static async Task LoadCategories(bool personalize = true)
        {
            await Personalization.LoadCategories();
            if (personalize) await Personalization.Personalize();
        }

        public static Category Of(CategoryType type) => Personalization.GetCategory(type);

        /// <summary>
        /// The subjects of every group of the given name, across the categories.
        /// </summary>
        public static Subject[] GetAll(string group) => Personalization.GetCategories().SelectMany(x => x.Groups.OrEmpty()).Where(x => x.Name == group).SelectMany(x => x.GetSubjects()).ToArray();

        /// <summary>
        /// Id is matched to an enum member by name, so an Id with no matching CategoryType member
        /// leaves no name to convert.
        /// </summary>
        public CategoryType Type => System.Enum.GetName(typeof(CategoryType), Id).To<CategoryType>();

        [JsonIgnore]
        public ConcurrentList<Subject> LikedStuff { get; set; } = new ConcurrentList<Subject>();

        public List<WordList> GetLikedWordLists() => LikedStuff.Select(x => (WordList)x.WordsSense).ToList();
        
        /// <summary>
        /// A category with no liked subjects never counts as fully loaded, so Load always
        /// reprocesses it; otherwise every subject must already have details.
        /// </summary>
        public bool IsFullyLoaded()
        {
            if (!LikedStuff.Any()) return false;

            return Groups.SelectMany(x => x.GetSubjects()).Select(x => x.HasDetails).All(x => x);
        }

        /// <summary>
        /// Category 1 previews all its subjects in GetSubjects order, while the others preview only
        /// LikedStuff, so Load fills LikedStuff before calling this. Children get up to 12 subjects
        /// from the group named Cartoon plus up to 38 others: 20 cartoons and 60 others give 12 +
        /// 38 = 50. Everyone else gets the first 50.
        /// </summary>
        internal void PreLoadSubjectImages()
        {
            preloadedStuff = Id == 1 ? GetSubjects() : LikedStuff.ToArray();

            if (UserSession.Current.IsChild)
            {
                var cartoons = preloadedStuff.Where(x => x.ParentGroup?.Name == "Cartoon").Take(12);
                var everythingElse = preloadedStuff.Except(cartoons).Take(38);
                preloadedStuff = cartoons.Concat(everythingElse).ToArray();
            }
            else preloadedStuff = preloadedStuff.Take(50).ToArray();
        }

        public static async Task Load(Category category, bool fullyLoad = false)
        {
            if (category.IsFullyLoaded()) return;

            category.LikedStuff.Clear();
            var likedSubjectIds = UserSession.Current.Subjects.GetLikedSubjectIds(category.Id);
            var lazyLoad = new System.Collections.Generic.List<Subject>();
            var remainedSubjects = new System.Collections.Generic.List<Subject>();
            foreach (var group in category.Groups)
                foreach (var x in group.GetSubjects())
                {
                    x.ParentGroup = group;
                    x.ParentCategory = category;
                    // A flag already set on the subject is kept; the session's liked IDs can only
                    // add to it.
                    if (!x.IsLiked) x.IsLiked = likedSubjectIds.Contains(x.Id);
                    if (x.IsLiked) category.LikedStuff.Add(x);

                    // In category 8, liked subjects have their details loaded here before Load
                    // continues, and the rest are queued only for unregistered users. Categories 1
                    // and 7 queue nothing. The others queue liked subjects, or every subject when
                    // IsPreloadable, and hold the rest back unless fullyLoad is set.
                    if (category.Id == 8)
                    {
                        if (x.IsLiked) await x.LoadDetails();
                        else if (!UserSession.IsRegistered()) lazyLoad.Add(x);
                    }
                    else if (!(category.Id == 1 || category.Id == 7))
                    {
                        if (x.IsLiked || category.IsPreloadable) lazyLoad.Add(x);
                        else remainedSubjects.Add(x);
                    }
                }

            category.PreLoadSubjectImages();
            if (fullyLoad) lazyLoad.AddRange(remainedSubjects);

            // The queued subjects load one at a time on a separate thread, so Load returns without
            // waiting for them.
            UserSession.RunOnNewThread(() => lazyLoad.AwaitSequential(x => x.LoadDetails()));
        }
    }
}
