/*
 * Onboarding page telling the user they will be reminded before their free trial ends; both the
 * try-free and close actions record an analytics event and open the Membership page with
 * "Register".
 */
using System.Threading.Tasks;
using Domain;

namespace VM.Pages
{
    class FreeTrialReminder : FullScreen
    {
        static readonly AnalyticsScope Onboarding;
        static bool AlreadySet = false;
        public Bindable<string> TargetDate, Title;

        public static Task Launch()
        {
            Onboarding.Record("start");
            return ViewModel.Go<FreeTrialReminder>(PageTransition.SlideForward);
        }

        public void TryFreeTapped()
        {
            Onboarding.Record("tryFree");
            Membership.Launch("Register");
        }

        public void TapClose()
        {
            Onboarding.Record("close");
            Membership.Launch("Register");
        }

        public FreeTrialReminder()
        {
            // The date is computed when the page is constructed: today plus 11 days, formatted as
            // the month name and two-digit day.
            TargetDate = new Bindable<string>("You'll get a push notification on " + DateTime.Today.AddDays(11).ToString("MMMM, dd"));
            // The title is markup with a font tag colouring "2 days" turquoise and a line break
            // before the rest.
            Title = new Bindable<string>("We'll remind you " + $"<font color=\"{SolveRioColors.Turquoise}\">2 days</font>" + "\nbefore your trial ends");
        }
    }
}
