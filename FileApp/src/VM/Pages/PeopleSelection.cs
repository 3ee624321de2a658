/*
 * Final onboarding subject page for favourite celebrities, reusing the shared picker with
 * CategoryType.People. Continue records the liked names and marks onboarding complete. It then
 * goes Home for enterprise users and to sign-up options for everyone else.
 */
using System.Linq;

namespace VM.Pages
{
    class PeopleSelection : SubjectSelectionBase
    {
        public readonly AnalyticsScope OnboardingScope;

        public static Task Launch() => Forward<PeopleSelection>(x =>
        {
            x.Progress.Set(1);
            x.PageTitle.Set("Pick your favourite celebrities");
            x.PickFavorites.CategoryType.Set(CategoryType.People);
        });

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        static User User => UserSession.Current;

        public override Task TapContinue()
        {
            var people = UserSession.Current.Subjects.Liked(CategoryType.People)
            .Select(s => s.Name).ToString(",");

            Analytics.Record(OnboardingScope, "Continue", new { show = people });

            // Onboarding is marked complete before either branch navigates.
            UserSession.Current.CompletedOnboarding = true;
            return User.IsFromEnterprise() ? Home.Launch() : SignUpOptions.Launch();
        }
    }
}
