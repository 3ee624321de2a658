/*
 * Holds one JSON-deserialized category of subjects arranged in groups, and tracks which of those
 * subjects the user likes. Load must run before liked state means anything: it links each subject
 * to its group and category, sets IsLiked from the session's liked ids, fills LikedStuff, and
 * queues detail loading on a background thread. PreloadedStuff builds a capped selection of
 * subjects and triggers image loading for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Device;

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
        public List<GroupMapping> Groups { get; set; }

        /// <summary>
        /// Not serialized. Load fills it, and Personalization edits it when a subject is liked or
        /// neutralized.
        /// </summary>
        [JsonIgnore]
        public ConcurrentList<Subject> LikedStuff { get; set; } = new ConcurrentList<Subject>();

        [JsonIgnore]
        Subject[] preloadedStuff;
        /// <summary>
        /// Each read rebuilds the selection and triggers image loading again. Nothing is cached
        /// between reads.
        /// </summary>
        public Subject[] PreloadedStuff
        {
            get
            {
                PreLoadSubjectImages();
                return preloadedStuff;
            }
        }

        /// <summary>
        /// Liked subjects come first, then subjects by descending priority, so a liked subject with
        /// priority 1 precedes an unliked one with priority 9. Null entries are skipped.
        /// </summary>
        public Subject[] GetSubjects() => Groups.SelectMany(x => x.Subjects).ExceptNull().OrderByDescending(x => x.IsLiked).ThenByDescending(x => x.Priority).ToArray();

        public Subject[] GetPinnedSubjects() => Groups.SelectMany(x => x.Subjects).ExceptNull().Where(x => x.Pinned).OrderByDescending(x => x.Priority).ToArray();

        public override string ToString() => Name;

        public List<WordList> GetLikedWordLists() => LikedStuff.Select(x => x.Words).ToList();

        [JsonIgnore]
        public bool HasAnyLiked => LikedStuff != null && LikedStuff.Any();

        /// <summary>
        /// Id must match a CategoryType value, because its enum name is looked up and then
        /// converted back.
        /// </summary>
        internal CategoryType Type => Enum.GetName(typeof(CategoryType), Id).To<CategoryType>();

        /// <param name="fullyLoad">Whether to load details for all records</param>
        public async Task Load(bool fullyLoad = false)
        {
            // IsFullyLoaded is false while nothing is liked, so categories with no likes are
            // rebuilt on every call.
            if (IsFullyLoaded()) return;

            // Clearing first stops repeated loads from adding duplicates.
            LikedStuff.Clear();

            var likedSubjectIds = UserSession.Current.Subjects.GetLikedSubjectIds(Id);

            var lazyLoad = new List<Subject>();
            var remainedSubjects = new List<Subject>();

            foreach (var group in Groups)
            {
                foreach (var subject in group.Subjects.ExceptNull())
                {
                    subject.ParentGroup = group;
                    subject.ParentCategory = this;
                    subject.IsLiked = likedSubjectIds.Contains(subject.Id);

                    if (subject.IsLiked) LikedStuff.Add(subject);

                    // In category 8, liked subjects have their details awaited inline and the
                    // others are queued. In other categories, subjects are queued only if liked or
                    // if the category is preloadable.
                    if (Id == 8)
                    {
                        if (subject.IsLiked) await subject.LoadDetails();
                        else lazyLoad.Add(subject);
                    }
                    else if (subject.IsLiked || IsPreloadable) lazyLoad.Add(subject);
                    else remainedSubjects.Add(subject);
                }
            }

            // Runs after LikedStuff is filled and ParentGroup is set, since the selection reads
            // both.
            PreLoadSubjectImages();

            if (fullyLoad)
                lazyLoad.AddRange(remainedSubjects);

            // Queued subjects load one after another on a new thread, and Load returns without
            // waiting for them.
            Thread.Pool.RunOnNewThread(() => lazyLoad.AwaitSequential(x => x.LoadDetails()));
        }

        public bool IsFullyLoaded()
        {
            return LikedStuff.Any() && Groups.SelectMany(x => x.Subjects).ExceptNull().Select(x => x.HasDetails).All(x => x);
        }

        public string GetSampleImagePath()
        {
            // Returns the first group that has any subjects, or null when no group has one.
            var candidate = Groups.FirstOrDefault(x => x.Subjects.HasAny());
            if (candidate == null) return null;
            return candidate.Subjects.First().GetImage();
        }

        private void PreLoadSubjectImages()
        {
            // Category 1 draws from all ordered subjects, and the others draw only from liked
            // ones.
            if (Id == 1) preloadedStuff = GetSubjects(); else preloadedStuff = LikedStuff.ToArray();
            // For junior users, with 20 cartoons and 100 others: the 12 cartoons taken are
            // excluded, and 38 are taken from the remaining 108. Either branch caps the selection
            // at 50.
            if (((UserInfo)UserSession.Current).Junior)
            {
                var cartoons = preloadedStuff.Where(x => x.ParentGroup?.Name == "Cartoon").Take(12);
                var movies = preloadedStuff.Except(cartoons).Take(38);
                preloadedStuff = cartoons.Concat(movies).ToArray();
            }
            else preloadedStuff = preloadedStuff.Take(50).ToArray();
            preloadedStuff.DoAsync(x => x.LoadImageData());
        }
    }
}
