/*
 * Asks the user for a store review, but only when the signed-in user's session allows it. A caller
 * runs Launch, which checks the session counters and the next-visit date through IsAvailable. It
 * then pushes the next eligible date further out and navigates to the page. The page is built in
 * InitializeFromMarkup, aligned and logged in OnInitializing, and left through ButtonTapped. Sure
 * opens the rating prompt, blocks future prompts and turns the page into a thank-you screen; Skip
 * goes back. The state shared across all of this is UserSession.Current's RatingPopUpShowCount and
 * RatingPopUpShowNextVisit, plus the static GetReview flag.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Feedback/HelpUs.zbl")]
    class HelpUs : UI.Templates.NavbarPageEmpty
    {
        static readonly AnalyticsScope NavigationScope = new(AnalyticsCategory.Feedback, nameof(HelpUs));
        /// <summary>
        /// Days to wait before the next prompt, indexed by the current show count clamped to 0..3.
        /// For example, a count of 0 gives today+1, and a count of 2 gives today+3.
        /// </summary>
        static int[] Sequences = { 1, 2, 3, 4 };
        /// <summary>
        /// This is static, so it outlives the page instance. Once Sure has been tapped, later
        /// Sure/Skip taps are no longer recorded in analytics.
        /// </summary>
        static bool GetReview = false;

        public BigTitle HelpUsTitle = new BigTitle();
        public Info MiddleText = new Info();
        public ImageView HelpUsImage = new ImageView();
        public Stack ButtonContainer = new Stack();
        public PrimaryButton Sure = new PrimaryButton(null);
        public SecondaryButton Skip = new SecondaryButton();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;

            HelpUsTitle.Id = nameof(HelpUsTitle);
            HelpUsTitle.Translate = true;
            HelpUsTitle.Text = "Help Us Grow";
            HelpUsTitle.TextColor = SolveRioColors.Text;
            HelpUsTitle.Set(x => x.Style.Margin(null, null, null, 20, 0, 20, 0));

            MiddleText.Id = nameof(MiddleText);
            MiddleText.Translate = true;
            MiddleText.Text = "Show your love by giving us a review on the Google Play Store.";
            MiddleText.TextColor = SolveRioColors.Text;
            MiddleText.Set(x => x.Style.Font.Size = 15)
                .Set(x => x.Style.Margin.Top = 10)
                .Set(x => x.Style.TextAlignment = Alignment.Middle);

            HelpUsImage.Id = nameof(HelpUsImage);
            HelpUsImage.Path = "Images/Alex/HelpUs.png";
            HelpUsImage.Set(x => x.Style.Height = 300)
                .Set(x => x.Style.Width = 300);

            ButtonContainer.Id = nameof(ButtonContainer);

            Sure.Id = nameof(Sure);
            Sure.Text = "Sure!";
            Sure.On(x => x.Tapped, SureTapped);

            Skip.Id = nameof(Skip);
            Skip.Text = "Skip";
            Skip.TextColor = SolveRioColors.Black;
            Skip.On(x => x.Tapped, SkipTapped);

            await ButtonContainer.AddRange(new View[] { Sure, Skip });
            await Body.AddRange(new View[] { HelpUsTitle, MiddleText, HelpUsImage, ButtonContainer });
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            UIExtensions.Translate(Sure).CenterAlign();
            UIExtensions.Translate(Skip).CenterAlign();
            HelpUsImage.CenterAlign();
            Analytics.Record(NavigationScope, "Enter");
        }

        /// <summary>
        /// All four checks must pass: no feedback given yet, the definition page visited at least 3
        /// times, a show count of 3 or less, and a next-visit date that is not later than today.
        /// </summary>
        static bool IsAvailable()
        {
            var user = UserSession.Current;
            if (user.FeedbackGiven)
                return false;

            if (user.DefinitionPageVisited < 3)
                return false;

            // A count of 4 or more blocks the prompt for good; SetNextVisitDate(true) sets exactly
            // 4 to reach this state.
            if (user.RatingPopUpShowCount > 3)
                return false;

            if (user.RatingPopUpShowNextVisit.IsAfter(LocalTime.Today))
                return false;

            return true;
        }

        public static async Task Launch()
        {
            if (!IsAvailable()) return;
            // Scheduling happens before navigation, so each launch counts as a show even if the
            // user leaves without tapping.
            SetNextVisitDate();
            await Nav.Forward<HelpUs>();
        }

        Task SureTapped() => ButtonTapped(true);
        Task SkipTapped() => ButtonTapped(false);

        async Task ButtonTapped(bool showRating)
        {
            // Analytics records only the first answer; after a Sure tap, GetReview stays true and
            // later taps are skipped.
            if (!GetReview) Analytics.Record(NavigationScope, showRating ? "Sure" : "Skip");

            if (showRating)
            {
                GetReview = true;
                // Sets the count to 4 so that IsAvailable rejects every later launch.
                SetNextVisitDate(true);

                await ReviewPrompt.LaunchRating();
                // The page stays open after the rating prompt, and Skip becomes its way back.
                Sure.Hide();
                Skip.Text("< Go Back");
                MiddleText.Text("Thanks you for feedback");
            }

            else
                await Nav.Back();
        }

        static void SetNextVisitDate(bool neverShow = false)
        {
            if (neverShow) { UserSession.Current.RatingPopUpShowCount = 4; return; }

            // LimitWithin keeps the index inside Sequences; for example, a count of 7 would still
            // use index 3, which is 4 days.
            UserSession.Current.RatingPopUpShowNextVisit = LocalTime.Today.AddDays(Sequences[UserSession.Current.RatingPopUpShowCount.LimitWithin(0, 3)]);
            UserSession.Current.RatingPopUpShowCount++;
        }
    }
}
