/*
 * Profile page for another user, built from the summary passed to Launch and the details fetched
 * once navigation completes. Most public values are bindings chained off FriendDetails, so setting
 * it recomputes name, subscription, word counts and weekly progress. Until details arrive these
 * fall back to the summary or to zeros. Known-word lists feed Item view models whose taps open a
 * definition popup. The follow toggle flips Followed only when the service call succeeds.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FriendProfile : FullScreen
    {
        readonly Bindable<PeopleSummary> Summary = new Bindable<PeopleSummary>();
        readonly Bindable<FriendDetailsData> FriendDetails = new Bindable<FriendDetailsData>();

        public readonly Bindable<bool> Followed = new Bindable<bool>();

        public Bindable<FriendProfileData> ProfileData => FriendDetails.Get(x => FriendProfileData.Of(x, UserSession.Current));
        public Bindable<string> Handle => Summary.Get(x => x.Handle);
        /// <summary>
        /// Uses the summary's display name while details are null or carry no name.
        /// </summary>
        public Bindable<string> DisplayName => ProfileData.Get(x => (x?.DisplayName).Or(Summary.Value.DisplayName));
        public Bindable<string> Avatar => ProfileData.Get(x => x?.Avatar);
        public Bindable<string> SubscriptionId => ProfileData.Get(x => (x?.SubscriptionId).ToLowerOrEmpty());
        /// <summary>
        /// The subscription id is lowercased or empty, so any non-empty id counts as Pro.
        /// </summary>
        public Bindable<bool> HasPro => SubscriptionId.Get(x => x.HasValue());
        public Bindable<string> SubscriptionText => HasPro.Get(x => "Pro".OnlyWhen(x).Or("Basic"));
        public Bindable<Color> SubscriptionColor => HasPro.Get(x => x ? SolveRioColors.Grape : SolveRioColors.GrapeLight);

        public Bindable<int> KnownCount => ProfileData.Get(x => x?.Known.Length ?? 0);
        public Bindable<int> LearningCount => ProfileData.Get(x => x?.Learning.Length ?? 0);
        public Bindable<int> UnknownCount => ProfileData.Get(x => x?.Unknown.Length ?? 0);

        Bindable<FriendProfileProgressData> UserProgress => ProfileData.Get(x => x?.UserProgress);
        Bindable<FriendProfileProgressData> FriendProgress => ProfileData.Get(x => x?.FriendProgress);

        public Bindable<int> UserCurrentWeekProgress => UserProgress.Get(x => x?.CurrentWeekProgress ?? 0);
        public Bindable<int> FriendCurrentWeekProgress => FriendProgress.Get(x => x?.CurrentWeekProgress ?? 0);
        /// <summary>
        /// LimitMin raises the user's value to at least the friend's, giving the larger of the two:
        /// user 12 and friend 30 give 30, and the maximum adds 10 to reach 40.
        /// </summary>
        public Bindable<int> IdealCurrentWeekProgress => UserCurrentWeekProgress.Get(x => x.LimitMin(FriendCurrentWeekProgress));
        public Bindable<int> MaxCurrentWeekProgress => IdealCurrentWeekProgress.Get(x => x + 10);
        public Bindable<string> UserUncoveredText => UserProgress.Get(x => "Your uncovered " + "word".ToCountString(x?.Uncovered ?? 0, "N0") + ".");
        public Bindable<string> FriendUncoveredText => FriendProgress.Get(x => "Your friend uncovered " + "word".ToCountString(x?.Uncovered ?? 0, "N0") + ".");
        /// <summary>
        /// With no progress list, a single ellipsis item is shown instead.
        /// </summary>
        public BindableCollection<string> UserKnown => UserProgress.Get<FriendProfileProgressData, string>(x => (x?.Known).Or(new[] { "…" }));
        public Mvvm.CollectionViewModel<Item> UserItems => UserKnown.Get<string, string, Item>(x => x);
        public BindableCollection<string> FriendKnown => FriendProgress.Get<FriendProfileProgressData, string>(x => (x?.Known).Or(new[] { "…" }));
        public Mvvm.CollectionViewModel<Item> FriendItems => FriendKnown.Get<string, string, Item>(x => x);
        public Bindable<string> FollowText => Followed.Get(x => x ? "Unfollow" : "Follow");

        public readonly Bindable<bool> IsBusy = new Bindable<bool>();

        /// <summary>
        /// A bare handle is wrapped in a FriendSummary, so the page opens in the followed state.
        /// </summary>
        public static Task Launch(string handle) => Launch(new FriendSummary { Handle = handle });

        public static Task Launch(PeopleSummary summary) => Mvvm.ViewModel.Forward<FriendProfile>(x =>
        {
            x.Summary.Set(summary);
            x.FriendDetails.Set(null);
            // Followed is inferred from the summary's type. Details are cleared so the previous
            // friend's data is not shown while the new details load.
            x.Followed.Set(summary is FriendSummary);
            x.IsBusy.Set(false);
        });

        public FriendProfile()
        {
            // The ideal value is derived from the user's progress only, so it must also recompute
            // when the friend's progress changes.
            IdealCurrentWeekProgress.RefreshOn(FriendCurrentWeekProgress);
        }

        public class Item : ViewModel<string>
        {
            static FriendProfile Parent => Mvvm.ViewModel.The<FriendProfile>();

            public Task Tap() => Parent.TapWord(Source);
        }

        async Task TapWord(string text)
        {
            var word = Words.ByText(text);
            // Text that matches no known word is ignored.
            if (word == null) return;
            await DefinitionPopUp.Launch(word);
            // Profile data is recomputed after the popup closes, because it also depends on the
            // user session.
            ProfileData.Refresh();
        }
          
        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();
            Dialogs.ShowWaiting();
            FriendDetails.Set(await FriendshipApis.GetFriend(Summary.Value.Handle));
            Dialogs.HideWaiting();
        }

        public async Task TapToggleFollow()
        {
            try
            {
                // Unfollowing needs confirmation, and cancelling returns before IsBusy is set. The
                // finally block clears IsBusy on every exit, including a thrown call.
                if (Followed && !Dialogs.Confirm("Are you sure to unfollow your friend?")) return;
                IsBusy.Set(true);
                if (Followed) { if (await FriendsService.Current.Unfollow(Handle)) Followed.Set(false); }
                else if (await FriendsService.Current.Follow(Handle)) Followed.Set(true);
            }
            finally { IsBusy.Set(false); }
        }
    }
}
