/*
 * On entering, loads milestones if needed, fills the next and last milestone, then refreshes the
 * friends and nearby rankings. SelectedCountry drives the nearby ranking: a change passes the new
 * country to NearbyService and reloads both lists. The two tabs only flip IsFriendsSelected, and
 * each tap reloads both lists, so both stay current whichever tab shows.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// The user's progress: the next milestone, and the weekly ranking among friends and among
    /// people nearby in the chosen country.
    /// </summary>
    class MyAccount : FullScreen
    {
        static User User => UserSession.Current;
        static FriendsService FriendsService => FriendsService.Current;
        static NearbyService NearbyService => NearbyService.Current;

        public readonly Bindable<bool> MilestonesLoaded = new();
        public readonly Bindable<Milestone> NextMilestone = new();
        public readonly Bindable<Milestone> LastMilestone = new();
        public Bindable<bool> NoNextMilestone => NextMilestone.Get(x => x is null);
        public Bindable<string> MilestoneHeader => NextMilestone.Get(x => x?.Target);
        public Bindable<string> MilestoneDescription => NextMilestone.Get(x => x?.Reward);
        public Bindable<string> NextMilestoneImage => NextMilestone.Get(x => x?.ImageSource);
        public Bindable<string> LastMilestoneImage => LastMilestone.Get(x => x?.ImageSource);

        public readonly Bindable<bool> IsFriendsSelected = new(true);
        public Bindable<bool> IsNearbysSelected => IsFriendsSelected.Get(x => !x);
        public CollectionViewModel<Item> Friends { get; } = new();
        public CollectionViewModel<Item> Nearbys { get; } = new();
        public Bindable<bool> HasFriends => Friends.Get(x => x.Any());
        public Bindable<bool> HasNearbys => Nearbys.Get(x => x.Any());

        /// <summary>
        /// The country picked for the nearby ranking; the user's own (or US) until one is picked.
        /// </summary>
        public readonly Bindable<Country> SelectedCountry = new();
        public Bindable<string> ActiveCountryName => SelectedCountry.Get(x => (x ?? DefaultCountry)?.EnglishName);
        /// <summary>
        /// Falls back to the United States when the user's country code matches no country.
        /// </summary>
        static Country DefaultCountry => Country.FindByCountryCode(User.CountryCode) ?? Country.FindByCountryCode("US");

        /// <summary>
        /// SetCountry is started on each change and not awaited, so the setter returns before the
        /// nearby list reloads.
        /// </summary>
        public MyAccount() => SelectedCountry.Changed += () => SetCountry().GetAwaiter();

        public static Task Launch() => Go<MyAccount>();

        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();

            // MilestonesLoaded then shows whether the reload succeeded, so a null next milestone
            // can be told apart from milestones that never loaded.
            if (!Domain.Milestones.IsLoaded) Domain.Milestones.Reload();
            NextMilestone.Set(Domain.Milestones.NextMilestone);
            // Once every milestone is reached, the last one is shown alone.
            LastMilestone.Set(Domain.Milestones.LastAchievedMilestone ?? Domain.Milestones.LastMilestone);
            MilestonesLoaded.Set(Domain.Milestones.IsLoaded);

            await RefreshLists();
        }

        async Task SetCountry()
        {
            // A cleared selection leaves the nearby country as it was.
            if (SelectedCountry.Value is null) return;
            await NearbyService.SetCountry(SelectedCountry.Value.CountryCode);
            await RefreshLists();
        }

        async Task RefreshLists()
        {
            // Friends reload before nearby, and both are refreshed on every call; each list is
            // replaced as a whole from its service's summaries.
            await FriendsService.Refresh();
            Friends.Replace(FriendsService.Summaries.Select(x => new Item(x)).ToArray());

            await NearbyService.Refresh();
            Nearbys.Replace(NearbyService.Summaries.Select(x => new Item(x)).ToArray());
        }

        public Task TapMilestones() => Milestones.Launch();

        public Task TapFriends()
        {
            IsFriendsSelected.Set(true);
            // The tab flag changes before the reload, so the view switches at once.
            return RefreshLists();
        }

        public Task TapNearbys()
        {
            IsFriendsSelected.Set(false);
            return RefreshLists();
        }

        public Task TapAddFriend()
        {
            // Adding a friend needs a first name. Without one, the alert is followed by the name
            // popup instead of the add-friend page.
            if (User.FirstName.IsEmpty())
            {
                Dialogs.Alert("Please provide your full name");
                return AccountInfoPopUp.Launch();
            }

            return AddFriendPage.Launch();
        }

        public Task TapChangeCountry() => SelectCountryPopUp.Launch();

        public class Item : ViewModel
        {
            public Item() { }
            /// <summary>
            /// Each Item wraps one summary. Its bindables are built anew from that summary on each
            /// read, so they do not follow later changes.
            /// </summary>
            public Item(PeopleSummary summary) => Summary = summary;

            public PeopleSummary Summary { get; set; }

            /// <summary>
            /// A UserSummary marks the user's own row.
            /// </summary>
            public Bindable<bool> IsCurrent => new(Summary is UserSummary);
            /// <summary>
            /// The user's own row stands out from the others.
            /// </summary>
            public Bindable<Color> BackgroundColor => new(IsCurrent.Value ? SolveRioColors.Frame6 : SolveRioColors.Frame);
            public Bindable<string> Position => new(Summary?.Position.ToString());
            public Bindable<string> Avatar => new(Summary?.Avatar);
            /// <summary>
            /// Random.Next(1, 6) picks 1 to 5, and a new pick is made on each read, giving for
            /// example "Images/Profile-3.png".
            /// </summary>
            public Bindable<string> FailedPlaceholderImagePath => new($"Images/Profile-{new System.Random().Next(1, 6)}.png");
            public Bindable<bool> HasPro => new(Summary?.HasPro ?? false);
            public Bindable<string> DisplayName => new(Summary?.DisplayName);
            public Bindable<string> CurrentWeekProgress => new(Summary?.CurrentWeekProgress.ToString());

            /// <summary>
            /// Tapping the user's own row does nothing; any other row opens that person's profile.
            /// </summary>
            public Task Tap() => IsCurrent.Value ? Task.CompletedTask : FriendProfile.Launch(Summary);
        }
    }
}
