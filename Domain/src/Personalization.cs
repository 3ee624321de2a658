/*
 * Keeps the process-wide registry of categories by Id and builds the user's personalised views on
 * top of it. LoadCategories fills the registry and must run before GetCategory(CategoryType),
 * which throws for a missing Id. Personalize then loads the profession category, updates ranking,
 * loads the rest and raises IsPersonalized at the end. Liking or neutralising a subject edits its
 * category's LikedStuff and raises LikedSubjectsChanged, and the essentials lists and word counts
 * read those liked lists.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public static class Personalization
    {
        public static event Action LikedSubjectsChanged;
        public static event Action IsPersonalized;

        public static void OnLikedSubjectsChanged() => LikedSubjectsChanged?.Invoke();
        public static void OnIsPersonalized() => IsPersonalized?.Invoke();

        private static readonly ConcurrentDictionary<int, Category> Categories = new ConcurrentDictionary<int, Category>();  
        private static User User => UserSession.Current;

        public static void ClearLikedStuff()
        {
            GetCategories().Do(x => x.LikedStuff.Clear());
        }

        public static async Task LoadCategories()
        {
            // Bundle categories are stored by Id in Order order, and afterwards each pinned
            // subject's details are loaded.
            foreach (var x in (await new CategoriesBundleLoader().Load().OrEmpty().OrderBy(x => x.Order).ToArray()).Except(Categories.Values))
                Categories[x.Id] = x;

            await GetPinnedSubjects().Do(x => x.LoadDetails());
        }

        public static async Task Personalize()
        {
            // Profession is loaded and awaited before ranking is updated. The other loads start
            // together, with the MovieAndTvShows category fully loaded, and IsPersonalized fires
            // on a new thread once all of them finish.
            var prof = GetCategory(CategoryType.Profession);
            await Category.Load(prof);

            await PersonalRanking.Update();

            var tasks = new List<Task>();
            foreach (var x in GetCategories().Except(prof))
                tasks.Add(Category.Load(x, x.Type == CategoryType.MovieAndTvShows));

            UserSession.RunOnNewThread(() => tasks.AwaitAll().Then(OnIsPersonalized));
        }

        public static Category[] GetCategories() => Categories.Values.ToArray();

        public static Category GetCategory(CategoryType type)
        {
            var result = GetCategory((int)type);
            if (result == null) throw new CriticalConcurrencyException("No category found with ID " + (int)type);
            return result;
        }

        public static Category GetCategory(int categoryId) => Categories.TryGet(categoryId);

        public static void LikeSubject(Subject subject)
        {
            // Removing by Id first keeps one entry per subject before it goes to the front; its
            // details load without being awaited.
            subject.ParentCategory.LikedStuff.RemoveWhere(x => x.Id == subject.Id);
            subject.ParentCategory.LikedStuff.Insert(0, subject);

            subject.LoadDetails().GetAwaiter();
            subject.Like();

            OnLikedSubjectsChanged();
        }

        public static void NeutralizeSubject(Subject subject)
        {
            subject.ParentCategory.LikedStuff.RemoveWhere(x => x.Id == subject.Id);
            subject.Neutralize();

            OnLikedSubjectsChanged();
        }

        public static Subject[] GetLikedSubjects(CategoryType category) => GetLikedSubjects((int)category);
        public static Subject[] GetLikedSubjects(int categoryId)
        {
            // Only subjects with details count; category 99 keeps its LikedStuff order, while the
            // others are sorted by name.
            var result = (GetCategory(categoryId)?.LikedStuff).OrEmpty().Where(x => x.HasDetails);
            return (categoryId == 99 ? result : result.OrderBy(x => x.Name)).ToArray();
        }

        public static Subject[] GetLikedVocabularySubjects() => new[] { CategoryType.Exam, CategoryType.Profession, CategoryType.Topic }.SelectMany(GetLikedSubjects).ToArray();

        public static int CountRelevantWords()
        {
            var subjects = GetLikedVocabularySubjects();
            // With no liked Exam, Profession or Topic subject, the first pinned subject's
            // WordCount is used. Otherwise the result is the words of rank up to 1500 plus the
            // liked subjects' words, each counted once.
            if (subjects.None()) return GetPinnedSubjects()[0].WordCount;

            return Words.AllWords().Where(x => x.Rank <= 1500)
                .Concat(subjects.SelectMany(v => v.GetWords())).Distinct().Count();
        }

        /// <summary>
        /// Same count as above, but liked subjects whose CategoryId is in filter are left out.
        /// </summary>
        public static int CountRelevantWords(params CategoryType[] filter)
        {
            var subjects = GetLikedVocabularySubjects();
            if (subjects.None()) return GetPinnedSubjects()[0].WordCount;

            return Words.AllWords().Where(x => x.Rank <= 1500)
                .Concat(subjects.Where(s => !filter.Contains((CategoryType)s.CategoryId)).SelectMany(v => v.GetWords())).Distinct().Count();
        }

        public static int EstimateTotalToLearn()
        {
            var minToLearn = CountRelevantWords();
            // With no language level the ratio is 0.5, and words past 5000 count half: 7000 words
            // at ratio 0.4 give 5000 × 0.4 + 2000 × 0.4 / 2 = 2400.
            var ratioToLearn = 1 - User.LanguageLevel?.Ratio ?? 0.5;
            return (int)((minToLearn.LimitMax(5000) * ratioToLearn) + (minToLearn - 5000).LimitMin(0) * ratioToLearn / 2);
        }

        static Subject[] cachedPinnedSubjects;
        /// <summary>
        /// Built on the first call and kept, so categories loaded later are not reflected.
        /// </summary>
        public static Subject[] GetPinnedSubjects() => cachedPinnedSubjects ?? (cachedPinnedSubjects = GetCategories().SelectMany(x => x.GetPinnedSubjects()).OrderBy(x => x.CategoryId).ToArray());

        static Subject AllWordsSubject;
        public static Subject GetAllWordsAsSubject()
        {
            if (AllWordsSubject != null) return AllWordsSubject;

            AllWordsSubject = Subject.All();
            AllWordsSubject.IconName = "allwords";
            AllWordsSubject.WordsSense.LoadWords(Words.AllWords());

            return AllWordsSubject;
        }

        static Subject MyWordsSubject;
        public static Subject GetMyWordsAsSubject()
        {
            if (MyWordsSubject == null)
                MyWordsSubject = new Subject
                {
                    Name = "My Words",
                    IconName = "images/my-words.webp",
                };

            // Reloaded on every call so it follows the current favoured words, whereas All Words
            // loads only once.
            MyWordsSubject.WordsSense.LoadWords(Words.Favoured);
            return MyWordsSubject;
        }

        public static Subject[] GetAllEssentialSubjects()
        {
            var pinned = GetPinnedSubjects();

            // Distinct keeps the first occurrence, so a subject that is both the first pinned
            // subject and liked appears in the pinned position.
            return new[] { GetMyWordsAsSubject(), GetAllWordsAsSubject() }.Concat(GetLikedSubjects(CategoryType.Custom))
                .Concat(pinned.Take(1))
                .Concat(GetLikedSubjects(CategoryType.Exam))
                .Concat(GetLikedSubjects(CategoryType.Profession))
                .Concat(pinned.Skip(1))
                .Concat(GetLikedSubjects(CategoryType.Topic))
                .ExceptNull()
                .Distinct().ToArray();
        }

        public static IEnumerable<Subject> GetCategorizedEssentialSubjects()
        {
            yield return GetAllWordsAsSubject();
            yield return GetMyWordsAsSubject();
            foreach (var x in GetPinnedSubjects()) yield return x;

            foreach (var x in GetLikedSubjects(CategoryType.Profession)) yield return x;
            foreach (var x in GetLikedSubjects(CategoryType.Exam)) yield return x;
            foreach (var x in GetLikedSubjects(CategoryType.Topic)) yield return x;
            foreach (var x in GetLikedSubjects(CategoryType.Custom)) yield return x;
        }

        public static void ApplyLikeSubject(Subject subject)
        {
            // Reapplies the stored flag without touching LikedStuff or raising events.
            if (subject.IsLiked) subject.Like();
            else subject.Neutralize();
        }
    }
}
