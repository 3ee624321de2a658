/*
 * Lets the user pick daily study minutes from four fixed options and saves the choice to the
 * session user. Selected holds the minutes, and the Is…Selected bindings derive from it for
 * highlighting. Tapping the already selected option counts as continue. On continue the goal is
 * stored, and a default reminder is added if notifications are granted and none exists yet.
 * Navigation then goes to sign-up options during onboarding, or back otherwise.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;

namespace VM.Pages
{
    class DailyGoal : OnboardingBase
    {
        readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<int> Selected;
        public bool IsFromOnboarding = false;
        /// <summary>
        /// Only the value 9 counts as no choice; any other value, including the user's goal loaded
        /// in Launch, enables continue.
        /// </summary>
        public Bindable<bool> HasSelected => Selected.Get(x => x != 9);  
        public Bindable<bool> IsCasualSelected => Selected.Get(x => x == 10);
        public Bindable<bool> IsRegularSelected => Selected.Get(x => x == 20);
        public Bindable<bool> IsSeriousSelected => Selected.Get(x => x == 30);
        public Bindable<bool> IsIntenseSelected => Selected.Get(x => x >= 31);

        public static Task Launch(bool isFromOnboarding = false)
         => Forward<DailyGoal>(page =>
         {
             page.Progress.Set(1f);
             page.PageTitle.Set("Commit to a daily goal");
             page.Selected.Set(UserSession.Current.GoalMinsPerDay);
             page.IsFromOnboarding = isFromOnboarding;
         }, PageTransition.SlideHorizontallyFromRight);

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public void TapCasual() => Select(value: 10);

        public void TapRegular() => Select(value: 20);

        public void TapSerious() => Select(value: 30);

        public void TapIntense() => Select(value: 31);

        void Select(int value)
        {
            if (Selected == value) TapContinue();
            else Selected.Set(value);
        }

        public async Task TapContinue()
        {
            if (HasSelected == false) return;

            UserSession.Current.GoalMinsPerDay = Selected;
            Analytics.Record(OnboardingScope, $"set {UserSession.Current.GoalMinsPerDay}");
            Analytics.Record(OnboardingScope, "continue");

            if (!await Permission.Notification.IsRequestGranted().ConfigureAwait(false))
            {
                Analytics.Record("Notification request denied");
            }
            else if (UserSession.Current.ReminderTimes is null)
            {
                var now = DateTime.Now;
                // Rounds up to the next quarter hour and always moves forward: at 10:07 this adds
                // 8, giving 10:15, and at 10:00 it adds 15, also giving 10:15.
                var minutesRoundUp = 15 - DateTime.Now.Minute % 15;
                var time = now.AddMinutes(minutesRoundUp);

                // Stored as the default reminder key followed by the time in minutes since
                // midnight, so 10:15 becomes 615.
                UserSession.Current.ReminderTimes += ReminderTime.Default + ":" + new TimeSpan(time.Hour, time.Minute, 0).TotalMinutes;
                Reminder.TopUp();
            }

            if (!IsFromPreferences && IsFromOnboarding) await SignUpOptions.Launch();
            else
            {
                if (ViewModel.CanGoBack()) await Back(PageTransition.SlideHorizontallyFromLeft);
                else await StartUp.GoHome();
            }
        }

        
    }
}
