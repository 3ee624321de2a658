/*
 * View model for the Learn tab page, which shows whether the user has Pro and their progress
 * today. When navigation completes, it marks the Learn tab, records entry and refreshes both
 * values. It then attaches RefreshBilling to subscription restore and purchase, and
 * RefreshDailySeconds to daily-seconds updates. When leaving starts, it detaches all three
 * handlers, so the two lists must stay matched.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using VM.Components;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

namespace VM.Pages
{
    class Learn : FullScreen
    {
        readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<bool> HasPro;
        public readonly Bindable<int> TodayProgress;
        static User User => UserSession.Current;

        public static Task Launch() => Forward<Learn>(Zebble.PageTransition.SlideForward);

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            The<BottomTabs>().TapLearn();
            Analytics.Record(OnboardingScope, "Enter");
            // Refreshes before subscribing so the values are right even if no event fires.
            RefreshBilling();
            RefreshDailySeconds();
            BillingContext.SubscriptionRestored.Handle(RefreshBilling);
            BillingContext.SubscriptionPurchased.Handle(RefreshBilling);
            User.DailySeconds.Updated += RefreshDailySeconds;
        }

        void RefreshBilling() => HasPro.Set(BillingContext.Current.HasPro());

        void RefreshDailySeconds() => TodayProgress.Set(User.ProgressToday());

        protected override void LeaveStarted()
        {
            BillingContext.SubscriptionRestored.RemoveActionHandler(RefreshBilling);
            BillingContext.SubscriptionPurchased.RemoveActionHandler(RefreshBilling);
            User.DailySeconds.Updated -= RefreshDailySeconds;
            base.LeaveStarted();
        }

        public Task TapDailyProgress() => GoalPopUp.Launch();
    }
}
