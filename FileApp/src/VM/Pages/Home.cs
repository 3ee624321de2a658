/*
 * The main landing screen. Each time navigation completes, it records an analytics entry and
 * refreshes today's progress, beginner level, learn availability and the personalise flag. It then
 * loads a learning word, fetches the next mandatory notification and draws a fresh set of discover
 * words. It also subscribes to daily-seconds updates and to avatar changes. An avatar change
 * clears the cached avatar and refreshes the friends panel.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;
using SolveRio;
using Domain.Notifications;

namespace VM.Pages
{
    class Home : FullScreen
    {
        public readonly Bindable<int> TodayProgress = new();
        public readonly Bindable<bool> IsBeginner = new();
        public readonly Bindable<bool> HasLearn = new();
        public readonly Bindable<bool> ShowPersonalise = new();
        public readonly Bindable<bool> ShouldHideReview = new();
        public readonly Bindable<MandatoryNotification> Notification = new();
        /// <summary>
        /// True when no mandatory notification is pending, which includes the starting state.
        /// </summary>
        public Bindable<bool> NoNotification => Notification.Get(x => x == null);

        static readonly AnalyticsScope OnboardingScope;

        static User User => UserSession.Current;

        public Home() => UserAvatarWithSelection.UserAvatarChanged += OnUserAvatarChanged;
        void OnUserAvatarChanged()
        {
            UserAvatar.ClearUserAvatar();

            ViewModel.The<FriendsAndPeopleComponent>().RefreshLists().GetAwaiter();
        }

        public static Task Launch(PageTransition transition = PageTransition.None)
        {
            return Go<Home>(_ =>
            {
                // On each launch, the dark flag is set to the opposite of IsLight.
                Session.IsDark.Set(Session.IsLight == false);
            }, transition);
        }

        void RefreshDailySeconds() => TodayProgress.Set(User.ProgressToday());
        void RefreshUserLevel() => IsBeginner.Set(UserSession.Current.IsBeginner());
        void RefreshHasLearn() => HasLearn.Set(Knowledge.StartLater().HasAny());
        void RefreshPersonalise() => ShowPersonalise.Set(PersonaliseNotification.IsValid());

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
            RefreshDailySeconds();
            RefreshUserLevel();
            RefreshHasLearn();
            RefreshPersonalise();
            ViewModel.The<LearnComponent>().LoadWord();
            // Started without waiting, so the rest of the refresh goes ahead before the
            // notification arrives.
            TapNextNotification().GetAwaiter();

            // Draws a fresh random set, so the Discover words change on each visit.
            ViewModel.The<DiscoverComponent>().Words.Set(ViewModel.The<DiscoverComponent>().GetRandomWords());

            // Keeps TodayProgress in step with later changes to the user's daily seconds.
            User.DailySeconds.Updated += RefreshDailySeconds;
        }

        public async Task TapNextNotification()
        {
            var notification = await MandatoryNotifications.GetNextNotification(UserSession.Current);

            // Leaves the bindable alone when the fetched notification equals the one already
            // shown.
            if (Notification == notification) return;

            Notification.Set(notification);
        }

        public Task TapDailyProgress() => GoalPopUp.Launch();

        public Task TapSearch() => Search.Launch();
    }
}
