/*
 * The final onboarding page records its entry in analytics. Continue records the tap, turns off
 * the current user's personalise notification and goes to the home screen.
 */
using Domain;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class AllSet : OnboardingBase
    {
        private readonly AnalyticsScope OnboardingScope;

        public static async Task Launch() => await Forward<AllSet>();

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public Task TapContinue()
        {
            Analytics.Record(OnboardingScope, "Next");
            UserSession.Current.ShowPersonaliseNotification = false;
            return StartUp.GoHome();
        }
    }
}
