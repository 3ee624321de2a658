/*
 * Builds the home screen: a nav bar with a menu icon on the left and search, daily-progress and
 * upgrade controls on the right, and a body holding the account summary followed by a spacer that
 * stacks the notification banner and every home section. Most sections switch on and off through
 * "Ignored" bindings to flags on the page's view model, so visibility follows model state rather
 * than being set here. The constructor subscribes to the model's notification changes and Dispose
 * removes that subscription, so both must stay paired.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using UI.Modules;
using VM.Pages;
using VM.Components;
using Zebble;
using Zebble.Mvvm;
using Domain;
using System;
using Olive;

[CacheView, Css.SourceCode("Views/Home/Home.zbl"), Olive.EscapeGCop("Auto-generated")]
class Home : HomeNavBarPage, ITemplate<VM.Pages.Home>
{
    /// <summary>
    /// Resolved when the page is constructed, so the constructor's subscription and all the
    /// bindings below use this same instance.
    /// </summary>
    public VM.Pages.Home Model = ViewModel.The<VM.Pages.Home>();
    /// <summary>
    /// Given its Id during markup setup and placed first in Body, above the spacer that holds every
    /// section.
    /// </summary>
    public AccountSummary UserWords = new();

    public Home()
    {
        // The event keeps a reference to this page through the handler, so it is detached in
        // Dispose.
        Model.Notification.Changed += OnNotificationChanged;
    }

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        this.Set(x =>
        {
            x.NavBar.Bind("BackgroundColor", () => SolveRioColors.Grape);
        });
        var menuIcon = new MenuIcon().Set(x =>
        {
            x.Icon.ForceLight = true;
        });
        var icon = new Icon { Of = "home-search" }.On(x => x.Tapped, () => Model.TapSearch());
        // The circle's fill follows Model.TodayProgress, and tapping it goes to the model as well.
        var dailyProgress = new DailyProgress().Bind("FillPercentage", () => Model.TodayProgress).On(x => x.Tapped, () => Model.TapDailyProgress());
        var upgradeButton = new UpgradeButton();
        UserWords.Id = "UserWords";
        var spacer = new Spacer();
        // Receives the model's current notification and is hidden while NoNotification is true.
        var notificationBanner = new NotificationBanner().Bind("Notification", () => Model.Notification).Bind("Ignored", () => Model.NoNotification).Set(x =>
        {
            x.Style.Margin.Bottom = 10;
        });
        // Inverted binding: the prompt is hidden when ShowPersonalise is false.
        var personalise = new PersonaliseNotification().Bind("Ignored", () => Model.ShowPersonalise, x => !x);
        var reviewComponent = new ReviewComponent().Bind("Ignored", () => Model.ShouldHideReview);
        var homePageTitle = new HomePageTitle { Text = "Knowledge Map", Desc = "Discover what you need to learn next." }.Set(x =>
        {
            x.Style.Margin.Top = -15;
        });
        // Exactly one of these two is shown: HasLearn true hides the full discover card and shows
        // the row with the half-width discover card and learn side by side; HasLearn false does
        // the reverse.
        var discoverComponent = new DiscoverComponent().Bind("Ignored", () => Model.HasLearn, x => x);
        var row = new Row().Bind("Ignored", () => Model.HasLearn, x => !x);
        var discoverHalf = new DiscoverHalfComponent().Set(x =>
        {
            x.Style.Margin.Right = 5;
        });
        var learn = new LearnComponent().Set(x =>
        {
            x.Style.Margin.Left = 5;
        });
        var practiceComponent = new PracticeComponent();
        var fantasyChatComponent = new FantasyChatComponent();
        // IsBeginner true shows the lessons list and the scenarios link; false shows the scenarios
        // list and the lessons link, so each user sees one list and a link to the other.
        var lessonsListComponent = new LessonsListComponent().Bind("Ignored", () => Model.IsBeginner, x => !x);
        var scenariosListComponent = new ScenariosListComponent().Bind("Ignored", () => Model.IsBeginner, x => x);
        var wordListsComponent = new WordListsComponent();
        var friendsAndPeopleComponent = new FriendsAndPeopleComponent();
        var scenariosLinkComponent = new ScenariosLinkComponent().Bind("Ignored", () => Model.IsBeginner, x => !x);
        var lessonsLinkComponent = new LessonsLinkComponent().Bind("Ignored", () => Model.IsBeginner, x => x);        
        // The row is filled before it goes into the spacer, and the spacer's order here is the
        // vertical order on screen.
        await row.AddRange(new View[] { discoverHalf, learn });
        await spacer.AddRange(new View[] { notificationBanner, personalise, reviewComponent, homePageTitle, discoverComponent, row, practiceComponent, fantasyChatComponent, lessonsListComponent, scenariosListComponent, wordListsComponent, friendsAndPeopleComponent, scenariosLinkComponent, lessonsLinkComponent });
        await this.NavBar.Left.Add(menuIcon);
        await this.NavBar.Right.AddRange(new View[] { icon, dailyProgress, upgradeButton });
        await this.Body.AddRange(new View[] { UserWords, spacer });
    }

    public override Task OnInitializing()
    {
        this.NavBar.Style.Border.Bottom = 2;
        this.NavBar.Style.Border.Color = SolveRioColors.Grape;
        // Pulls the body up by the 2 units of the nav bar's bottom border.
        Body.Style.Margin.Top = -2;
        return base.OnInitializing();
    }

    /// <summary>
    /// The returned task is not awaited, so the handler returns at once and does not wait for the
    /// notification to be shown.
    /// </summary>
    private void OnNotificationChanged() => UI.StartUp.ShowNotification(Model.Notification).GetAwaiter();

    public override void Dispose()
    {
        Model.Notification.Changed -= OnNotificationChanged;
        base.Dispose();
    }

    /// <summary>
    /// A 36-unit progress circle with a 3-unit stroke, forced to its dark variant.
    /// </summary>
    class DailyProgress : global::ProgressCircle
    {
        public DailyProgress() => this.Size(36).Set(x =>
        {
            x.StrokeWidth = 3;
            x.ForceDark = true;
        });
    }
}
