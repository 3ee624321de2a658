/*
 * Builds a page listing scenario categories, filtered to either outstanding or completed contexts,
 * with two buttons that switch the filter. Each matching category becomes a CategoryView holding a
 * grid of ContextView cells. Each grid filters its contexts by reading the parent page's
 * ShowCompleted field, so Load must set that field before it creates the category views. A
 * ReloadRequired flag decides whether navigation rebuilds the list. Events or a toggle raise the
 * flag, and a rebuild clears it, so a cached page shown again keeps its views. Tapping a cell
 * launches that context's challenges.
 */
using Domain;
using Olive;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages;

[EscapeGCop("Auto-generated")]
[SourceCode("Views/Practice/Scenarios/Scenarios.zbl")]
[CacheView]
class Scenarios : ScrollableNavBarPage, ITemplate<VM.Pages.Scenarios>
{
    /// <summary>
    /// ShowCompleted starts false, so the first load shows outstanding scenarios. ReloadRequired
    /// starts true, so the first navigation builds the list.
    /// </summary>
    private bool ShowCompleted, ReloadRequired = true;
    int OldCompeletedItems;

    public new VM.Pages.Scenarios Model = ViewModel.The<VM.Pages.Scenarios>();

    public PrimaryButton Outstanding = new PrimaryButton();
    public PrimaryButton Completed = new PrimaryButton();
    public Stack Categories = new Stack();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        NavBar.Title = "Scenarios";

        var upgradeButton = new UpgradeButton();
        var row = new Row();
        var leftSpace = new Canvas();

        Outstanding.Id = "Outstanding";
        Outstanding.Text = "Outstanding";
        Outstanding.Translate = true;
        Outstanding.On(x => x.Tapped, ToggleCompleted)
            .Set(x => x.Style.Height = 35)
            .Set(x => x.Style.Width = 110)
            .Set(x => x.Style.Font.Size = 13)
            .Set(x => x.Style.Padding(all: 0))
            .Set(x => x.Style.BorderRadius = 10);

        var middleSpace = new Canvas().Set(x => x.Style.Width = 15);

        Completed.Id = "Completed";
        Completed.Text = "Completed";
        Completed.Translate = true;
        Completed.On(x => x.Tapped, ToggleCompleted)
            .Bind("BackgroundColor", () => SolveRioColors.Shade1)
            .Bind("TextColor", () => SolveRioColors.Text)
            .Set(x => x.Style.Height = 35)
            .Set(x => x.Style.Width = 110)
            .Set(x => x.Style.Font.Size = 13)
            .Set(x => x.Style.Padding(all: 0))
            .Set(x => x.Style.BorderRadius = 10);

        var rightSpace = new Canvas();

        Categories.Id = "Categories";
        Categories.Set(x => x.Style.Padding(all: 10));

        await row.AddRange(new View[] { leftSpace, Outstanding, middleSpace, Completed, rightSpace });
        await NavBar.Right.Add(upgradeButton);
        await Body.AddRange(new View[] { row, Categories });
    }

    /// <summary>
    /// A null LanguageLevel makes the lifted comparison false, so such a user is not treated as a
    /// beginner. For example, a Ratio of 0.35 gives true and 0.4 gives false.
    /// </summary>
    static bool IsUserAbsoluteBeginner => User.LanguageLevel?.Ratio < 0.4;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        // These handlers only mark the list as stale. The rebuild waits until the next navigation
        // start or toggle calls Load.
        Domain.Scenarios.Knowledge.ReloadScenarios += TurnReloadOn;
        ViewModel.The<VM.Pages.EnglishLevel>().Selected.Changed += TurnReloadOn;
    }

    public override void Dispose()
    {
        Domain.Scenarios.Knowledge.ReloadScenarios -= TurnReloadOn;
        base.Dispose();
    }

    void TurnReloadOn() => ReloadRequired = true;

    protected override async Task OnNavigationStarted()
    {
        await base.OnNavigationStarted();
        await Load(completed: ShowCompleted);
    }

    async Task Load(bool completed)
    {
        // When nothing has changed, returning to the page keeps the existing category views
        // untouched.
        if (!ReloadRequired) return;

        // This must be assigned before the new CategoryView instances initialize, because their
        // Source method reads it through FindParent.
        ShowCompleted = completed;

        // A category is kept if at least one of its contexts matches the requested state. A
        // category with mixed contexts therefore appears in both lists, and CategoryView.Source
        // shows only its matching contexts.
        var categories = Domain.Scenarios.Current.Categories
            .Where(x => x.Contexts.Any(b => User.ScenariosKnowledge.Completed(b, IsUserAbsoluteBeginner) == completed))
            .ToArray();

        var render = categories.Select(x => new CategoryView { Category = x }).ToList();

        await UIWorkBatch.Run(() => Categories.ClearChildren());
        await UIWorkBatch.Run(() => Categories.AddRange(render));

        // The flag is cleared only after the new views are added. If an earlier step throws, the
        // next navigation tries the rebuild again.
        ReloadRequired = false;
    }

    async Task ToggleCompleted(TouchEventArgs args)
    {
        // The handler is attached only to the two toggle buttons, so the tapped view is one of
        // them and the other one gets the inactive colours.
        var button = args.View as PrimaryButton;
        var otherButton = button == Completed ? Outstanding : Completed;

        button.BackgroundColor(SolveRioColors.Violet).TextColor(SolveRioColors.White);
        otherButton.BackgroundColor(SolveRioColors.Shade1).TextColor(SolveRioColors.Text);

        // Forces Load past its early return even when no event has marked the list as stale.
        ReloadRequired = true;
        await Load(completed: button == Completed);
    }

    public override Task OnBackTapped() => Model.TapBack();

    [EscapeGCop("Auto-generated")]
    [SourceCode("Views/Practice/Scenarios/Scenarios.zbl")]
    public class CategoryView : Stack
    {
        public Domain.Scenarios.Category Category;

        public Grid<Domain.Scenarios.Context, ContextView> List = new Grid<Domain.Scenarios.Context, ContextView>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var title = new Bold { Text = Category.Name, Translate = true }
                .Set(x => x.Style.Font.Size = 20)
                .Set(x => x.Style.Margin(top: 25, right: 10, bottom: 0, left: 10));

            List.Id = "List";
            List.ExactColumns = true;
            // Fits as many 150-unit columns as the root width allows, with any remainder
            // truncated. For example, a width of 400 gives 2 columns.
            List.Columns = (int)(Root.ActualWidth / 150);
            List.DataSource = Source().ToList();

            await AddRange(new View[] { title, List });
        }

        Domain.Scenarios.Context[] Source()
        {
            // Walks up the view tree to the owning page. This works only while the category view
            // sits inside a Scenarios page during initialization.
            var com = FindParent<Scenarios>().ShowCompleted;
            return Category.Contexts.Where(x => UserSession.Current.ScenariosKnowledge.Completed(x, IsUserAbsoluteBeginner) == com).ToArray();
        }
    }

    [EscapeGCop("Auto-generated")]
    [SourceCode("Views/Practice/Scenarios/Scenarios.zbl")]
    public class ContextView : GridCell<Domain.Scenarios.Context>
    {
        public Light Completed = new Light();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Tapped.Handle(ItemTapped);
            this.Bind("BackgroundColor", () => SolveRioColors.Frame);
            Style.Margin(all: 7);

            // The image height is bound to 80% of the cell width and follows it as the width
            // changes. For example, a width of 150 gives a height of 120.
            var image = new LazyImage { Path = Item.ImageUrl() }
                .Set(x => x.Style.Height = new Length.BindingLengthRequest(Width, w => w * 0.8f));

            var details = new Spacer();

            var name = new Regular { Text = Item.Name, Translate = true, Wrap = false }
                .Set(x => x.Style.TextAlignment = Alignment.Middle);

            var gap = new VGap { Xs = true };

            Completed.Id = "Completed";
            Completed.Translate = true;
            Completed.Text = CountChallenges();
            Completed
                .Set(x => x.Style.Font.Size = 12)
                .Set(x => x.Style.TextAlignment = Alignment.Middle);

            await details.AddRange(new View[] { name, gap, Completed });
            await AddRange(new View[] { image, details });
        }

        Task ItemTapped() => VM.Pages.ContextChallenges.Launch(Item);

        /// <summary>
        /// Beginners see a count of conversations, with a null array counted as empty. Other users
        /// see a count of challenges.
        /// </summary>
        string CountChallenges() => "challenge".ToCountString(IsUserAbsoluteBeginner ? Item.Conversations.OrEmpty().Length : Item.Challenges.Length);
    }
}
