/*
 * View model for a full-screen page that shows the user's available hearts and today's progress,
 * and keeps both current while the page is open. When navigation completes, it records entry,
 * refreshes both values and subscribes to the heart and daily-seconds events. When leaving starts,
 * it removes those same handlers, so any handler added in one method must be removed in the other.
 * Otherwise handlers pile up and update a page that is gone. The tap methods just open popups.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class Challenge : FullScreen
    {
        readonly AnalyticsScope OnboardingScope;
        readonly Bindable<int> HeartCount;
        /// <summary>
        /// A count of 0 or below gives "no-heart"; for example 3 gives "heart".
        /// </summary>
        public Bindable<string> HeartIcon => HeartCount.Get(x => "no-".OnlyWhen(x <= 0) + "heart");
        public Bindable<string> HeartText => HeartCount.Get(x => x.ToString());
        public readonly Bindable<int> TodayProgress;
        public readonly Bindable<bool> TapLock;
        static Domain.User User => UserSession.Current;

        /// <summary>
        /// Navigation is awaited first, so the filter step only runs once the page is showing.
        /// </summary>
        public static async Task Launch(bool shouldTapFilter = false)
        {
            await Forward<Challenge>(Zebble.PageTransition.SlideForward);
            if (shouldTapFilter) await UI.Pages.Challenge.TapFilter();
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
            HeartTransaction.HeartsRefilled += ShowHeartsRefilledPopUp;
            // Refreshes right away because the events only report later changes.
            RefreshHeartCount();
            RefreshDailySeconds();
            HeartTransaction.HeartsChanged += RefreshHeartCount;
            User.DailySeconds.Updated += RefreshDailySeconds;
        }

        void RefreshHeartCount() => HeartCount.Set(HeartTransaction.GetTotalAvailable());

        /// <summary>
        /// Sets TapLock while the popup is shown; the continuation clears it once the popup's task
        /// ends, whatever its outcome.
        /// </summary>
        private void ShowHeartsRefilledPopUp((int Count, string Text) count)
        {
            TapLock.Set(true);
            HeartsRefilledPopUp.Launch(count.Count, count.Text).ContinueWith(a => TapLock.Set(false)).GetAwaiter();
        }

        private void RefreshDailySeconds() => TodayProgress.Set(User.ProgressToday());

        protected override void LeaveStarted()
        {
            HeartTransaction.HeartsChanged -= RefreshHeartCount;
            HeartTransaction.HeartsRefilled -= ShowHeartsRefilledPopUp;
            User.DailySeconds.Updated -= RefreshDailySeconds;
            base.LeaveStarted();
        }

        public Task TapEarnedHearts() => EarnHearts.Launch();

        public Task TapDailyProgress() => GoalPopUp.Launch();

        public Task<bool> TapFilter() => RequiredSubjectsPopUp.Launch();
    }
}
