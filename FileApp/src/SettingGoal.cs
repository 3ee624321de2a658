/*
 * Onboarding page where the user picks a daily practice goal from four rows, with Continue dimmed
 * and inert until a row is chosen. Each row's tap goes through MakeActive, which clears all row
 * borders, outlines the chosen row and stores its minutes in Goal. Continue writes Goal to the
 * user session, logs it, and then goes back or forward to DiscoverSelect. When the page is opened
 * from preferences, the saved goal is preselected after rendering.
 */
using UI;
using UI.Pages;
using UI.Modules;
using UI.Templates;
using Domain;
class SettingGoal : NavbarPageEmpty
{
    /// <summary>
    /// Lottie sized from its parent: width is 1.2 times the parent's height and height equals
    /// width, so a parent 50 high gives a 60×60 view.
    /// </summary>
    public class LittleLottie : Lottie
    {
        public LittleLottie() => this.Margin(null, null, null, null, null, null, 10);

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            Width.BindTo(Parent.Height, ph => ph * 1.2f);
            Height.BindTo(Width);
        }
    }

    public BigTitle HeaderText = new();
    public Stack GoalsBox = new();

    public Stack ButtonContainer = new();

    public PrimaryButton ContinueButton = new();

    /// <summary>
    /// Minutes chosen in MakeActive: 10, 20, 30, or 31 for the intense option. It stays 0 until a
    /// row is tapped.
    /// </summary>
    int Goal;

    readonly static AnalyticsScope OnboardingScope = new("Onboarding");

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var headerCenter = new Center();
        HeaderText.Id("HeaderText").Set(x => x.Translate = true).Text("Commit to a daily goal")
            .Set(x => x.Style.Width = 75.Percent()).Set(x => x.Style.Margin(null, null, null, 20, 0, 20, 0));

        var goalsCenter = new Center();
        GoalsBox.Id("GoalsBox").Set(x => x.Style.Width = 60.Percent());

        ButtonContainer.Id("ButtonContainer");
        var buttonCenter = new Center();
        ContinueButton.Id("ContinueButton")
            .Text("Continue").Opacity(.35f).On(x => x.Tapped, Continue);

        // Row order matters because MakeActive picks rows by index 0–3 in this order, so
        // reordering or inserting rows changes which row each name selects.
        await GoalsBox.AddRange(new View[]
        {
            new GoalRow
            {
                Path = "Images/onboarding/10-Min.png",
                Main = "Casual",
                Info = "0-10 mins/ day"
            }.On(x => x.Tapped, CasualTapped),
            new GoalRow
            {
                Path = "Images/onboarding/20-Min.png",
                Main = "Regular",
                Info = "10-20 mins/ day"
            }.On(x => x.Tapped, RegularTapped),
            new GoalRow
            {
                Path = "Images/onboarding/30-Min.png",
                Main = "Serious",
                Info = "20-30 mins/ day"
            }.On(x => x.Tapped, SeriousTapped),
            new GoalRow
            {
                Path = "Images/onboarding/30+Min.png",
                Main = "Intense",
                Info = "30+ mins/ day"
            }.On(x => x.Tapped, IntenseTapped)
        });
        await buttonCenter.Add(ContinueButton);
        await headerCenter.Add(HeaderText);
        await goalsCenter.Add(GoalsBox);
        await ButtonContainer.Add(buttonCenter);
        await Body.AddRange(new View[] { headerCenter, goalsCenter, ButtonContainer });
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Analytics.Record(OnboardingScope, "Enter");

        ContinueButton.Translate();
        HeaderText.TextColor(Session.IsDark ? SolveRioColors.Violet2 : SolveRioColors.Grape2);
    }

    async Task CheckExistingValue()
    {
        var minutes = UserSession.Current.GoalMinsPerDay;

        // Preselection happens only when the page was opened with an IsFromPreferences nav
        // parameter. A saved value other than 10, 20, 30 or 31 leaves no row selected and Continue
        // disabled.
        if (Page.NavParams.ContainsKey("IsFromPreferences"))
            switch (minutes)
            {
                case 10:
                    {
                        await MakeActive("casual");
                        break;
                    }
                case 20:
                    {
                        await MakeActive("regular");
                        break;
                    }
                case 30:
                    {
                        await MakeActive(("serious"));
                        break;
                    }
                case 31:
                    {
                        await MakeActive(("intense"));
                        break;
                    }
            }
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();
        // Done after rendering, by which point GoalsBox holds the four rows that MakeActive looks
        // up by index.
        await CheckExistingValue();
    }

    async Task Continue()
    {
        // Opacity doubles as the enabled flag: it is 0.35 until MakeActive sets it to 1, so taps
        // before a choice do nothing.
        if (ContinueButton.Opacity == 1)
        {
            UserSession.Current.GoalMinsPerDay = Goal;
            Analytics.Record(OnboardingScope, $"set {UserSession.Current.GoalMinsPerDay}");
            // Returns to the previous page when there is one; otherwise onboarding moves on to
            // DiscoverSelect.
            if (Nav.CanGoBack())
                await Nav.Back();
            else
                await Nav.Forward<DiscoverSelect>();
        }
    }

    async Task MakeActive(string Name, bool shouldApplyChanges = true)
    {
        ContinueButton.Opacity(1);
        var goals = GoalsBox.AllChildren<GoalRow>();
        // Every row's border is reset first so that only the chosen row stays outlined.
        await goals.DoAsync(async gr => gr.Border(0));

        var goal = new GoalRow();
        switch (Name)
        {
            case "casual":
                {
                    goal = goals.ElementAt(0);
                    Goal = 10;
                    break;
                }
            case "regular":
                {
                    goal = goals.ElementAt(1);
                    Goal = 20;
                    break;
                }
            case "serious":
                {
                    goal = goals.ElementAt(2);
                    Goal = 30;
                    break;
                }
            case "intense":
                {
                    goal = goals.ElementAt(3);
                    Goal = 31;
                    break;
                }
        }

        goal.Border(1, color: SolveRioColors.Violet);
    }

    async Task CasualTapped() => await MakeActive("casual");
    async Task RegularTapped() => await MakeActive("regular");
    async Task SeriousTapped() => await MakeActive("serious");
    async Task IntenseTapped() => await MakeActive("intense");
}
