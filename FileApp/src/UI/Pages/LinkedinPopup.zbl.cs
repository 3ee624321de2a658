/*
 * Shows a one-off LinkedIn prompt and stores the user's answer. Launch is given the current
 * uncover count and opens the popup only when the session rules in ShowingCondition pass. Both the
 * Yes and No handlers go through SaveRequirements, which stamps the visit time and the answer on
 * UserSession. Those two values make ShowingCondition false afterwards: a Yes answer sets
 * HasLinkedInAccount, and any answer resets the one-month timer.
 */
namespace UI.Pages
{
    using System;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;

    partial class LinkedInPopup : BaseModal
    {
        static readonly AnalyticsScope NavigationScope;

        static int UncoveredCount;
        public static bool HasShown;

        static bool ShowingCondition
        {
            get
            {
                // Requires exactly 5; Launch(4) or Launch(6) never shows the popup.
                if (UncoveredCount != 5 || UserSession.Current.HasLinkedInAccount) return false;
                // The last visit's date must fall before today minus one month, so a visit stored
                // a week ago blocks the popup.
                if (!UserSession.Current.LastLinkedInPopupVisit.Date.IsBefore(DateTime.Today.AddMonths(-1))) return false;
                // The user must have been added more than 7 days ago.
                return UserSession.Current.DateAdded.IsBefore(DateTime.Today.AddDays(-7));
            }
        }

        public static async Task Launch(int uncoverCount)
        {
            UncoveredCount = uncoverCount;

            if (ShowingCondition)
            {
                await Nav.ShowPopUp<LinkedInPopup>();
                // Set only after the popup has been shown, so a Launch that fails the conditions
                // leaves it unchanged.
                HasShown = true;
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Header.Margin(bottom: 10);
            this.Background(UIContext.WhetherTheme(SolveRioColors.Grey2, Colors.Transparent));
            BigHeader.TextColor(UIContext.WhetherTheme(SolveRioColors.DarkJ, SolveRioColors.Eggplant));
            LinkedinImage.Path("images/" + UIContext.WhetherTheme("dark-linkedin.png", "light-linkedin.png"));
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            // The gap is a third of the free width, e.g. parent 400 with two 120-wide buttons
            // gives (400 − 240) / 3 ≈ 53.3.
            BlankSpace.Width.BindTo(BlankSpace.Parent.Width, NoButton.Width, YesButton.Width,
                (pw, nw, yw) => (pw - (nw + yw)) / 3f);

            Analytics.Record(NavigationScope, "Enter");
        }

        async Task ShowLinkedInFollowPopup()
        {
            Analytics.Record(NavigationScope, "FollowShow");
            SaveRequirements(hasLinkedInAccount: true);
            await base.CloseTouched();
            await Nav.ShowPopUp<LinkedInFollowPopup>();
        }

        protected override async Task CloseTouched()
        {
            Analytics.Record(NavigationScope, "Close");
            SaveRequirements(hasLinkedInAccount: false);
            await base.CloseTouched();
        }

        void SaveRequirements(bool hasLinkedInAccount)
        {
            UserSession.Current.LastLinkedInPopupVisit = DateTime.UtcNow;
            UserSession.Current.HasLinkedInAccount = hasLinkedInAccount;
        }
    }
}
