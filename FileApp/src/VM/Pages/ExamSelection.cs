/*
 * Shows the exam picker only when the user's learning goals include "exam", and otherwise passes
 * straight on to profession selection. On continue it records each liked exam subject and asks for
 * confirmation when none is liked. It then opens profession selection.
 */
using Domain;

namespace VM.Pages
{
    class ExamSelection : SubjectSelectionBase
    {
        public readonly AnalyticsScope OnboardingScope;

        public static Task Launch()
        {
            if (UserSession.Current.LearningGoals.Contains("exam"))
            {
                return Forward<ExamSelection>(page =>
                {
                    page.Progress.Set(0.375f);
                    page.PageTitle.Set("Choose the exams you are preparing for");
                    page.PickFavorites.CategoryType.Set(CategoryType.Exam);
                }, PageTransition.SlideHorizontallyFromRight);
            }
            else return ProfessionSelection.Launch();
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public override async Task TapContinue()
        {
            var selectedSubjects = UserSession.Current.Subjects.Liked(CategoryType.Exam).Select(s => s.Name).ToList();

            // With no exam liked, declining the confirmation returns early and keeps the user on
            // this page.
            if (selectedSubjects.Any())
            {
                // Records one analytics event per exam, with its name lowered and a null name
                // recorded as empty.
                selectedSubjects.Do(x => Analytics.Record(OnboardingScope, x.OrEmpty().ToLower()));
            }
            else if (!Dialogs.Confirm("Your world", "If you choose the exam(s) you are interested in, we can teach you the words most relevant to your study. Are you sure to skip?"))
                return;

            Analytics.Record(OnboardingScope, "Next", new { selectedSubjects });
            await ProfessionSelection.Launch();
        }
    }
}
