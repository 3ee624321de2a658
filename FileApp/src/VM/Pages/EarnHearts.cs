/*
 * Shows the user's heart count and the ways to earn more hearts (buying Pro, uncovering, adding
 * friends, watching ads), and grants a pending reward when the page is navigated back to. Launch
 * fills the bindables from HeartTransaction and BillingContext and may set a pending reward type.
 * A reward is carried in Type: BackAndUpdate or Launch sets it, and NavigationCompleted reads it,
 * clears it, grants it, counts ad views and refreshes the total. While the page is shown it
 * listens to HeartTransaction.HeartsRefilled, subscribing in NavigationCompleted and unsubscribing
 * in LeaveStarted. Record clears any pending Type before each outgoing action and logs analytics.
 */
using System.Threading.Tasks;
using Domain;

namespace VM.Pages
{
    class EarnHearts : FullScreen
    {
        public static readonly AnalyticsScope HeartConceptScope;
        readonly Bindable<bool> HasPro = new();
        readonly Bindable<int> TotalAvailable = new();
        readonly int AdsWatchLimit = 2;
        public readonly Bindable<string> AdPointsText = new();
        public readonly Bindable<string> DiscoverPointsText = new();
        public readonly Bindable<string> FriendPointsText = new();
        public readonly Bindable<string> DailyFreePointsText = new();
        public readonly Bindable<HeartTransaction.Item> ShareItem = new();
        public readonly Bindable<HeartTransaction.Type?> Type = new();
        /// <summary>
        /// Recomputed from TotalAvailable: a count of zero is meant to give the out-of-heart icon,
        /// and any other count the plain heart icon.
        /// </summary>
        public Bindable<string> TitleIcon => TotalAvailable.Get(x => "out-of-heart".OnlyWhen(x == 0).Or("heart"));
        /// <summary>
        /// Pro takes precedence over any count; otherwise zero gives the out-of-hearts text and,
        /// for example, 3 gives "You have " plus the count string for 3 hearts.
        /// </summary>
        public Bindable<string> TitleText => HasPro.Get(x => x ? "You have infinite hearts!" : TotalAvailable == 0 ? "You've ran out of hearts!" : "You have " + "heart".ToCountString(TotalAvailable.Value));

        public EarnHearts()
        {
            // TitleText is derived from HasPro but also reads TotalAvailable, so it must refresh
            // when the count changes as well.
            TitleText.RefreshOn(TotalAvailable);
        }

        public static Task Launch(HeartTransaction.Type? type = null)
        {
            // The initialiser runs on the new page instance, copying the current Pro status, the
            // total hearts and each earning method's reward amount as text.
            return ViewModel.Forward<EarnHearts>(x =>
            {
                x.HasPro.Set(BillingContext.Current.HasPro());
                x.TotalAvailable.Set(HeartTransaction.GetTotalAvailable());

                x.AdPointsText.Set(HeartTransaction.Ad.Amount.ToString());
                x.DiscoverPointsText.Set(HeartTransaction.Discover.Amount.ToString());
                x.FriendPointsText.Set(HeartTransaction.Friend.Amount.ToString());
                x.DailyFreePointsText.Set(HeartTransaction.DailyFree.Amount.ToString());

                // A type passed here becomes the pending reward that NavigationCompleted grants.
                x.Type.Set(type);
            }, PageTransition.SlideForward);
        }

        /// <summary>
        /// Stores the reward to grant and then goes back; NavigationCompleted on the returning page
        /// grants it.
        /// </summary>
        public Task BackAndUpdate(HeartTransaction.Type type)
        {
            Type.Set(type);
            return ViewModel.Back();
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            // Paired with the removal in LeaveStarted, so each visit adds one handler and removes
            // it on leaving.
            HeartTransaction.HeartsRefilled += ShowHeartsRefilledPopUp;

            // Type carries the reward chosen before leaving; it is set by BackAndUpdate or Launch
            // and cleared once granted and by Record, so a page revisit without a new reward grants nothing.
            var upgrade = Type.Value;

            // With no pending reward the method stops here, leaving the total and Type unchanged.
            if (upgrade is null) return;
            Type.Set(null);
            HeartTransaction.EarnRepetitive(upgrade.Value, true);
            // Ad rewards increase the daily counter that TapWatchAds compares with AdsWatchLimit.
            if (upgrade.Value.Method == "Ad") Today.WatchedAds++;

            // Starts preloading the next rewarded ad without waiting for it.
            AdSelector.Rewarded.Preload().GetAwaiter();

            // Reloaded after the grant so the title and icon show the new count.
            TotalAvailable.Set(HeartTransaction.GetTotalAvailable());
        }

        protected override void LeaveStarted()
        {
            HeartTransaction.HeartsRefilled -= ShowHeartsRefilledPopUp;
            base.LeaveStarted();
        }

        void ShowHeartsRefilledPopUp((int Amount, string Description) x)
        {
            HeartsRefilledPopUp.Launch(x.Amount, x.Description).GetAwaiter();
        }

        public Task TapPro()
        {
            Record("Pro");
            return Feature.UnlimitedHearts.Buy();
        }

        public Task TapBack() => ViewModel.Back();

        public Task TapUncover()
        {
            Record("Uncover");
            return DiscoverSelect.Launch();
        }

        public Task TapFriends()
        {
            Record("Friends");
            return AddFriendPage.Launch();
        }

        public Task TapWatchAds()
        {
            // Ads are offered only once hearts run out.
            if (!HeartTransaction.IsOutOfHearts())
            {
                ViewModel.Dialogs.Toast("You can see ads when you run out of hearts.");
                return Task.CompletedTask;
            }

            // With a limit of 2, a third ad is refused when WatchedAds is already 2 or ad-earned
            // hearts available reach 2.
            if (Today.WatchedAds >= AdsWatchLimit || HeartTransaction.GetTotalAvailable(HeartTransaction.Ad) >= AdsWatchLimit)
            {
                ViewModel.Dialogs.Toast($"You have already watched Ads {AdsWatchLimit} times today.");
                return Task.CompletedTask;
            }

            // Record clears Type first, so an earlier pending reward is not granted when this flow
            // returns.
            Record("Watch");
            return AdSelector.Rewarded.PickAndNavigate();
        }

        void Record(string name)
        {
            Type.Set(null);
            Analytics.Record(name);
            Analytics.Record(HeartConceptScope, name + " Tapped");
        }
    }
}
