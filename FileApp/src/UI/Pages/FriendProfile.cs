/*
 * Builds a friend's profile page whose views all follow values bound on its view model. It stacks
 * a details block, a row of three count columns made by Count, a follow button and a weekly
 * progress frame. The frame compares the user and the friend on one scale, MaxCurrentWeekProgress.
 * Each uncovered word is an ItemView in a SmartFlow, and its tap goes to that word's item model.
 * The views are built after the base markup is initialized and are added to Body in one call.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using SolveRio;
    using Zebble;

    /// <summary>
    /// A friend's profile: name, plan, word counts, this week's progress of the user and the
    /// friend side by side with the words each uncovered, and the follow button.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Friends/FriendProfile.zbl")]
    class FriendProfile : ScrollableNavBarPage, ITemplate<VM.Pages.FriendProfile>
    {
        public VM.Pages.FriendProfile Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FriendProfile>();

        /// <summary>
        /// The pages of this namespace open a profile by this name.
        /// </summary>
        public static Task Launch(string handle) => VM.Pages.FriendProfile.Launch(handle);

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // The title follows DisplayName, the same value the bold name in the details shows.
            NavBar.Bind("Title", () => Model.DisplayName);

            var details = new Stack { Id = "Details" };
            await details.AddRange(new View[]
            {
                new Avatar { Circle = true }.Bind("Path", () => Model.Avatar),
                new Bold().Bind("Text", () => Model.DisplayName),
                new Light().Bind("Text", () => Model.Handle),
                new Regular().Bind("Text", () => Model.SubscriptionText).Bind("TextColor", () => Model.SubscriptionColor)
            });

            var counts = new Row { Id = "Counts" };
            // Each Count call is awaited in turn, so all three columns are built before the array
            // is handed to the row.
            await counts.AddRange(new View[]
            {
                await Count("Known", () => Model.KnownCount),
                await Count("Learning", () => Model.LearningCount),
                await Count("Unknown", () => Model.UnknownCount)
            });

            // Enabled is the inverse of IsBusy, so the button is off while the model reports work
            // in progress.
            var follow = new PrimaryButton { Id = "FollowButton" }
                .Bind("Text", () => Model.FollowText)
                .Bind("Enabled", () => Model.IsBusy, x => !x)
                .On(x => x.Tapped, () => Model.TapToggleFollow());

            var progress = new ContentFrame { Id = "Progress" };
            // Each bar's ratio is that side's progress over the shared maximum, which LimitMin
            // floors at 1 so an empty week gives 0 rather than dividing by zero. The float cast
            // avoids integer division: user 6 and maximum 12 give 0.5, where 6 / 12 would give 0.
            // The binding watches only that side's progress, and the maximum is read whenever the
            // converter runs.
            await progress.AddRange(new View[]
            {
                new CardTitle { Text = "This week", Translate = true },
                new Regular().Bind("Text", () => Model.UserUncoveredText),
                new ProgressBar().Bind("Ratio", () => Model.UserCurrentWeekProgress, x => (float)x / Model.MaxCurrentWeekProgress.Value.LimitMin(1)),
                new SmartFlow<VM.Pages.FriendProfile.Item, ItemView> { DataSource = Model.UserItems },
                new Regular().Bind("Text", () => Model.FriendUncoveredText),
                new ProgressBar().Bind("Ratio", () => Model.FriendCurrentWeekProgress, x => (float)x / Model.MaxCurrentWeekProgress.Value.LimitMin(1)),
                new SmartFlow<VM.Pages.FriendProfile.Item, ItemView> { DataSource = Model.FriendItems }
            });

            // The four parts go into Body in this order, with the follow button between the counts
            // and the progress frame.
            await Body.AddRange(new View[] { details, counts, follow, progress });
        }

        /// <summary>
        /// Returns a stack with the bound number above the translated title. N0 adds group
        /// separators and no decimals, so 12345 shows as "12,345" in an English culture.
        /// </summary>
        static async Task<View> Count(string title, System.Func<Bindable<int>> count)
        {
            var result = new Stack();
            await result.AddRange(new View[]
            {
                new Bold { TextAlignment = Alignment.Center }.Bind("Text", count, x => x.ToString("N0")),
                new Light { Text = title, Translate = true, TextAlignment = Alignment.Center }
            });
            return result;
        }

        /// <summary>
        /// A word one of the two uncovered; a tap opens its definition.
        /// </summary>
        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Friends/FriendProfile.zbl")]
        public class ItemView : Spacer, ITemplate<VM.Pages.FriendProfile.Item>
        {
            public VM.Pages.FriendProfile.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FriendProfile.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Xs = true;
                // The tap handler is on the text view itself, not on the surrounding spacer.
                await Add(new Light().Bind("Text", () => Model.Source).On(x => x.Tapped, () => Model.Tap()));
            }
        }
    }
}
