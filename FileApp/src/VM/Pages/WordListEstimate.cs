/*
 * Onboarding step that estimates vocabulary size from the user's liked subjects. Launch goes
 * straight to the learning flow video when no liked subject is a profession or exam; otherwise it
 * clears PreviouslySeen and sets progress, topics and subjects. CategoryDescription calls
 * CalculateCategoryDescription for exam, profession and topic in that order. Through the shared
 * PreviouslySeen set, each category counts only words that no earlier category has counted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class WordListEstimate : OnboardingBase
    {
        readonly AnalyticsScope OnboardingScope;
        public readonly BindableCollection<Subject> Subjects;
        readonly Bindable<int> TopicsCount;
        readonly HashSet<Word> PreviouslySeen;

        public readonly Bindable<string> Topics;

        public Bindable<string> PageTitleText => Topics.Get(t => UITranslations.Translate("The perfect vocabulary\nfor your life\nmeans\n" + t));

        /// <summary>
        /// Each category is calculated twice. Item1 is taken from the first call, so its count is
        /// made before that category's words enter PreviouslySeen. Blank entries for absent
        /// categories are dropped, and the last line's trailing comma is trimmed.
        /// </summary>
        public Bindable<string> CategoryDescription => Subjects.Get(subjects => new[]
        {
            UITranslations.Translate("It's made up of 1500 Essential Words"),
            CalculateCategoryDescription(subjects, CategoryType.Exam).Item1,
            CalculateCategoryDescription(subjects, CategoryType.Exam).Item2,
            CalculateCategoryDescription(subjects, CategoryType.Profession).Item1,
            CalculateCategoryDescription(subjects, CategoryType.Profession).Item2,
            CalculateCategoryDescription(subjects, CategoryType.Topic).Item1,
            CalculateCategoryDescription(subjects, CategoryType.Topic).Item2
        }.Where(x => x.HasValue()).ToLinesString().TrimEnd(","));

        public static async Task Launch()
        {
            var subjects = UserSession.Current.Subjects.GetLikedVocabularySubjects();
            var topicsCount = UserSession.Current.Subjects.Liked(CategoryType.Topic).Length;

            if (subjects.None(x => x.IsProfession() || x.IsExam())) await LearningFlowVideo.Launch();
            else await Mvvm.ViewModel.Forward<WordListEstimate>(x =>
            {
                x.Progress.Set(0.75f);
                x.PreviouslySeen.Clear();
                x.Topics.Set(CalculateTopics(topicsCount));
                x.Subjects.Replace(subjects);
                x.TopicsCount.Set(topicsCount);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        protected override void NavigationStarted()
        {
            base.NavigationStarted();
            var tasks = UserSession.Current.Subjects.GetLikedVocabularySubjects().Select(x => x.LoadDetails()).ToArray();
            // No waiting dialog appears when there is nothing to load; otherwise the dialog hides
            // once all loads finish, without blocking navigation.
            if (tasks.None()) return;
            Dialogs.ShowWaiting();
            tasks.AwaitAll().Then(() => Dialogs.HideWaiting());
        }

        static string CalculateTopics(int topicsCount)
        {
            // With no liked topics, the count covers all relevant words rather than topic words
            // only.
            if (topicsCount == 0) return $"{Personalization.CountRelevantWords():n0} words";
            return $"{Personalization.CountRelevantWords(CategoryType.Topic):n0} words";
        }

        public (string, string) CalculateCategoryDescription(IList<Subject> subjects, CategoryType categoryType)
        {
            var specificCategories = subjects.Where(s => s.CategoryId == (int)categoryType);
            if (specificCategories.None()) return (string.Empty, string.Empty);

            var categoryTopicWords = specificCategories.SelectMany(x => x.GetWords())
                .Distinct()
                .Where(x => x.Rank > 1500);

            // If exams add 300 words and professions have 500 words, 120 of them already counted
            // for exams, the profession line reports 380.
            var newWords = categoryTopicWords.Except(PreviouslySeen).Count();
            PreviouslySeen.AddRange(categoryTopicWords);

            return (UITranslations.Translate($"plus another {newWords:n0} for your favourite {categoryType.ToString().ToLower().ToPlural()}"),
                "(" + string.Join(", ", specificCategories.Take(2).Select(z => UITranslations.Translate(z.ToString()))) +
                (specificCategories.Count() <= 2 ? ")," : ", ...),"));
        }

        public Task TapContinue()
        {
            Analytics.Record(OnboardingScope, "Next");
            return LearningFlowVideo.Launch();
        }
    }
}
