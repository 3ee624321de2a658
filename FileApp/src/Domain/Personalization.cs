/*
 * Keeps loaded categories in a concurrent dictionary keyed by id and manages liked subjects across
 * them. LoadCategories fills the dictionary and loads pinned subjects' details, and GetCategory
 * throws until it has run. Personalize loads the profession category before updating rankings,
 * then loads the other categories on separate threads. The counting helpers combine ranked words
 * with liked vocabulary words to estimate how much is left to learn.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace Domain
{
    static class Personalization
    {
        static readonly ConcurrentDictionary<int, Category> Categories = new ConcurrentDictionary<int, Category>();

        public static void ClearLikedStuff() => GetCategories().Do(x => x.LikedStuff.Clear());

        public static async Task LoadCategories()
        {
            // A null result from the loader yields no categories, and the rest are ordered by
            // Order.
            var cats = await new CategoriesBundleLoader().Load().OrEmpty().OrderBy(x => x.Order).ToArray();

            // Category does not override Equals, so Except compares references, and newly loaded
            // instances replace entries with the same Id.
            foreach (var c in cats.Except(Categories.Values).ToArray())
                Categories[c.Id] = c;

            await GetPinnedSubjects().Do(x => x.LoadDetails());
        }

        public static async Task Personalize()
        {
            var prof = GetCategory(CategoryType.Profession);
            // Awaited first because PersonalRanking reads this category's liked subjects.
            await prof.Load();
            PersonalRanking.Update();
            foreach (var item in GetCategories().Except(prof))
                Thread.Pool.RunOnNewThread(async () =>
                {
                    // This category loads every subject's details, while the others load only
                    // liked or preloadable ones.
                    if (item.Type == CategoryType.MovieAndTvShows)
                        await item.Load(true);
                    else
                        await item.Load();
                });
        }

        public static Category[] GetCategories() => Categories.Values.ToArray();

        public static Category GetCategory(CategoryType type) => GetCategory((int)type);

        public static Category GetCategory(int catId)
        {
            // An unknown id throws rather than returning null.
            return Categories.TryGet(catId) ?? throw new Exception("No category found with ID " + catId);
        }

        public static void LikeSubject(Subject subject)
        {
            // note: if already liked, the old one should be removed.
            subject.ParentCategory.LikedStuff.RemoveWhere(x => x.Id == subject.Id);
            // Inserting at index 0 keeps the most recent like first, which PreloadedStuff's cap
            // keeps.
            subject.ParentCategory.LikedStuff.Insert(0, subject);
            subject.LoadDetails().GetAwaiter();
            subject.Like();
        }

        public static void NeutralizeSubject(Subject subject)
        {
            subject.ParentCategory.LikedStuff.RemoveWhere(x => x.Id == subject.Id);
            subject.Neutralize();
        }

        public static Subject[] GetLikedSubjects(CategoryType category)
        {
            // Only subjects with loaded details count, so a just-liked subject is missing until
            // its details arrive.
            return GetCategory(category)?.LikedStuff.OrEmpty().Where(x => x.HasDetails).ToArray();
        }

        public static Subject[] GetLikedVocabularySubjects()
        {
            return new[] { CategoryType.Exam, CategoryType.Profession, CategoryType.Topic }
                .SelectMany(GetLikedSubjects).ToArray();
        }

        public static int CountRelevantWords()
        {
            var liked = GetLikedVocabularySubjects();
            // With no liked vocabulary subjects, this falls back to the first pinned subject's
            // word count, which requires at least one pinned subject.
            if (liked.None()) return GetPinnedSubjects()[0].WordCount;

            return Words.AllWords().Where(x => x.Rank <= 1200).Concat(liked.SelectMany(v => v.GetWords()))
                .Distinct().Count();
        }

        public static int CountRelevantWords(CategoryType[] filter)
        {
            var liked = GetLikedVocabularySubjects();
            if (liked.None()) return GetPinnedSubjects()[0].WordCount;
            return Words.AllWords().Where(x => x.Rank <= 1200)
                .Concat(liked.Where(s => !filter.Contains((CategoryType)s.CategoryId)).SelectMany(v => v.GetWords()))
                .Distinct().Count();
        }

        public static int EstimateTotalToLearn()
        {
            var total = CountRelevantWords();
            // This parses as (1 - Ratio) ?? 0.5: a Ratio of 0.3 gives 0.7, and a missing level
            // gives 0.5.
            var percentage = 1 - ((UserInfo)UserSession.Current).LanguageLevel?.Ratio ?? 0.5;
            // The first 5000 words count fully and the excess counts half, so 7000 words at 0.7
            // gives 3500 + 700 = 4200.
            return (int)(total.LimitMax(5000) * percentage + (total - 5000).LimitMin(0) * percentage / 2);
        }

        public static Subject[] GetPinnedSubjects()
        {
            return GetCategories().SelectMany(x => x.GetPinnedSubjects()).OrderBy(x => x.CategoryId).ToArray();
        }
    }
}
