/*
 * Lets the user pick professions using the shared subject picker with CategoryType.Profession.
 * Launch shows this page only when the goals mention "profession" or the user is an adult, and
 * otherwise skips straight to TopicSelection. Continue with no profession liked asks for
 * confirmation before moving on.
 */
using System.Linq;

namespace VM.Pages
{
    class ProfessionSelection : SubjectSelectionBase
    {
        public readonly AnalyticsScope OnboardingScope;

        public static Task Launch()
        {
            // LearningGoals is the comma-joined string, so this is a substring check on it.
            if (UserSession.Current.LearningGoals.Contains("profession") || UserSession.Current.IsAdult)
                return Forward<ProfessionSelection>(x =>
                {
                    x.Progress.Set(0.5F);
                    x.PageTitle.Set("Pick your profession");
                    x.PickFavorites.CategoryType.Set(CategoryType.Profession);
                });

            return TopicSelection.Launch();
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public override async Task TapContinue()
        {
            var show = UserSession.Current.Subjects.Liked(CategoryType.Profession)
            .Select(s => s.Name).ToString(",");

            // If nothing is liked and the user declines to skip, the page stays open.
            if (show.IsEmpty() && !Dialogs.Confirm("Your world", "If you choose the profession(s), we can teach you the words most relevant to your life, field of study or work. Do you still want to skip?")) return;

            Analytics.Record(OnboardingScope, "Next", new { show });
            await TopicSelection.Launch();
        }
    }
}
