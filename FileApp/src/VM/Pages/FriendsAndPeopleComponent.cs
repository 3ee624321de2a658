/*
 * Drives a two-tab panel of friends and nearby people. Each tab shows up to three summaries
 * followed by a trailing "More" item. RefreshLists refreshes FriendsService and then
 * NearbyService, rebuilding each collection in turn and updating the flags that hide the
 * empty-state views. The constructor picks a default country from the session, falling back to US,
 * and wires the country, avatar and theme events. It then starts a first refresh without waiting
 * for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FriendsAndPeopleComponent : ViewModel
    {
        /// <summary>
        /// The single source for tab selection. IsNearbysSelected is its negation, so the two tabs
        /// are never selected at once.
        /// </summary>
        public readonly Bindable<bool> IsFriendsSelected = new(true);
        public readonly Bindable<bool> HideNoFriends = new(true), HideNoNearbys = new(true);

        static User User => UserSession.Current;
        static FriendsService FriendsService => FriendsService.Current;
        static NearbyService NearbyService => NearbyService.Current;

        public Bindable<bool> IsNearbysSelected => IsFriendsSelected.Get(x => !x);

        public List<Item> FriendsList = new List<Item>();

        public CollectionViewModel<Item> Friends { get; } = new CollectionViewModel<Item>();
        public CollectionViewModel<Item> Nearbys { get; } = new CollectionViewModel<Item>();

        /// <summary>
        /// Uses Count &gt; 1 because every list ends with the More item. A list holding only that
        /// item counts as having no people.
        /// </summary>
        public Bindable<bool> HasFriends => Friends.Get(x => x.Any() && x.Count > 1);
        public Bindable<bool> HasNearbys => Nearbys.Get(x => x.Any() && x.Count > 1);

        readonly Bindable<Country> DefaultCountry = new();
        readonly Bindable<Country> SelectedCountry = new();

        /// <summary>
        /// The user's explicit choice wins. Otherwise the default country resolved in the
        /// constructor is used.
        /// </summary>
        public Bindable<Country> ActiveCountry => SelectedCountry.Get(x => x ?? DefaultCountry);
        public Bindable<string> ActiveCountryName => ActiveCountry.Get(x => x.EnglishName);

        public FriendsAndPeopleComponent()
        {
            DefaultCountry.Set(Country.FindByCountryCode(UserSession.Current.CountryCode) ?? Country.FindByCountryCode("US"));

            // ActiveCountry is derived from SelectedCountry alone. This line makes it also
            // re-evaluate whenever DefaultCountry changes.
            ActiveCountry.RefreshOn(DefaultCountry);

            ActiveCountry.Changed += OnActiveCountryChanged;

            UserAvatarWithSelection.UserAvatarChanged += OnUserAvatarChanged;

            Domain.User.ThemeChanged += _ =>
            {
                OnThemeChanged();
            };

            // GetAwaiter does not wait, so the constructor returns before the lists are filled.
            RefreshLists().GetAwaiter();
        }

        void OnActiveCountryChanged()
        {
            // Passes the new country code to the nearby service without waiting for it to finish.
            NearbyService.SetCountry(ActiveCountry.Value.CountryCode).GetAwaiter();
        }

        void OnThemeChanged()
        {
            RefreshLists().GetAwaiter();
        }

        void OnUserAvatarChanged()
        {
            FriendsService.Refresh().GetAwaiter();
            NearbyService.Refresh().GetAwaiter();

            RefreshLists().GetAwaiter();
        }

        public async Task RefreshLists()
        {
            await FriendsService.Refresh();
            // Keeps the first three summaries. For example, five friends give three items plus
            // More, so Count is 4.
            var friendsList = FriendsService.Summaries.Take(3).ToList().Select(summary => new Item(summary)).ToList();

            friendsList.Add(new Item { IsMoreItem = true });

            Friends.Replace(friendsList.ToArray());

            // Holds a separate list with the same items as the Friends collection.
            FriendsList = friendsList.ToList();

            // The no-friends view stays hidden when friends exist or when the nearby tab is
            // showing.
            HideNoFriends.Set(HasFriends || IsNearbysSelected);

            await NearbyService.Refresh();

            var nearbysList = NearbyService.Summaries.Take(3).ToList().Select(summary => new Item(summary)).ToList();
            nearbysList.Add(new Item { IsMoreItem = true });

            Nearbys.Replace(nearbysList.ToArray());

            // The mirror of the friends rule: the no-nearby view stays hidden when people exist or
            // when the friends tab is showing.
            HideNoNearbys.Set(HasNearbys || IsFriendsSelected);
        }

        public Task TapAddFriend()
        {
            // A first name is required before adding friends. Without one, the user sees an alert
            // and the account info pop-up opens instead.
            if (User.FirstName.IsEmpty())
            {
                Dialogs.Alert("Please provide your full name");
                return AccountInfoPopUp.Launch();
            }

            return AddFriendPage.Launch();
        }

        public async Task TapFriends()
        {
            // Tapping the tab that is already selected does nothing.
            if (IsFriendsSelected) return;

            IsFriendsSelected.Set(true);

            Dialogs.ShowWaiting();
            try { await FriendsService.Refresh(); }
            finally { Dialogs.HideWaiting(); }
            RefreshLists().GetAwaiter();
        }

        public async Task TapNearbys()
        {
            if (IsNearbysSelected) return;

            IsFriendsSelected.Set(false);

            Dialogs.ShowWaiting();
            // Refreshes FriendsService behind a waiting indicator. RefreshLists, started
            // afterwards without waiting, refreshes both services again.
            try { await FriendsService.Refresh(); }
            finally { Dialogs.HideWaiting(); }
            RefreshLists().GetAwaiter();
        }

        /// <summary>
        /// One tile in a list. It is either a person summary or, when IsMoreItem is set, the
        /// trailing More tile, which has no summary.
        /// </summary>
        public class Item : ViewModel
        {
            public Item() { }
            public Item(PeopleSummary summary)
            {
                Summary = summary;
            }
            public PeopleSummary Summary { get; set; }
            public bool IsMoreItem { get; set; }
            public Bindable<string> Position => new Bindable<string>(Summary != null && !IsMoreItem ? Summary.Position.ToString() : "");

            /// <summary>
            /// A person tile shows the summary's avatar. The More tile shows a "more" icon chosen
            /// by Session.IsLight: black on light, white on dark. In any other case the avatar is
            /// null.
            /// </summary>
            public Bindable<string> Avatar => new Bindable<string>(Summary != null && !IsMoreItem ? Summary.Avatar : IsMoreItem ? Session.IsLight.Get(x => x ? "Images/Icons/black/more.png" : "Images/Icons/white/more.png") : null);
            /// <summary>
            /// Each read builds a new bindable with a random choice from Profile-1 to Profile-5,
            /// because the upper bound of Next is exclusive.
            /// </summary>
            public Bindable<string> FailedPlaceholderImagePath => new Bindable<string>($"Images/Profile-{new System.Random().Next(1, 6)}.png");
            public Bindable<bool> HasPro => new Bindable<bool>(Summary != null && !IsMoreItem && Summary.HasPro);
            /// <summary>
            /// Person names are shortened with Summarize(8). The More tile reads "More".
            /// </summary>
            public Bindable<string> DisplayName => new Bindable<string>(!IsMoreItem ? Summary?.DisplayName.Summarize(8) : "More");
            public Bindable<string> CurrentWeekProgress => new Bindable<string>(Summary?.CurrentWeekProgress + " min");
            /// <summary>
            /// Marks the tile for the current user, detected by the summary being a UserSummary.
            /// </summary>
            public Bindable<bool> IsCurrent => new Bindable<bool>(Summary is UserSummary && !IsMoreItem);

            public async Task Tap()
            {
                // A person tile opens that friend's profile. The More tile opens My Account and
                // switches it to whichever tab this component has selected.
                if (!IsMoreItem) await FriendProfile.Launch(Summary);
                else
                {
                    await MyAccount.Launch();

                    if (ViewModel.The<FriendsAndPeopleComponent>().IsFriendsSelected)
                        await ViewModel.The<Pages.MyAccount>().TapFriends();
                    else
                        await ViewModel.The<Pages.MyAccount>().TapNearbys();
                }
            }
        }
    }
}
