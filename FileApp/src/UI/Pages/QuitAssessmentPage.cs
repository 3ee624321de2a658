/*
 * Builds a shared quit-confirmation screen in code, placing a text stack, an illustration and
 * three buttons into a wrapper inside the page body. Subclasses supply UpdateUI, which fills the
 * bindable title, note and image path, and which runs at initialization and again on each page
 * revisit. The number of items to learn comes from the current discovery batch, or zero when there
 * is none.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Domain;
using UI.Templates;
using Zebble;
using Zebble.Mvvm;

public abstract class QuitAssessmentPage : NoTabs
{
    public Middle ContentWrapper;
    public Stack Texts;
    public ImageView Illustration;
    public PrimaryButton DiscoverMore;
    public PrimaryButton LearnButton;
    public PrimaryButton EndButton;

    protected abstract Task UpdateUI();
    protected readonly Bindable<string> PageTitle = new(), PageNote = new();
    /// <summary>
    /// Shows the well-done image until UpdateUI binds another path.
    /// </summary>
    protected readonly Bindable<string> ImagePath = new("Images/WellDone.png");

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        ContentWrapper = new() { Id = "ContentWrapper" };
        Texts = new() { Id = "Texts" };

        var title = new TextView { CssClass = "wd-title" }.Bind(x => x.Text, PageTitle);
        var note = new TextView { CssClass = "wd-note" }.Bind(x => x.Text, PageNote);

        Illustration = new ImageView { Id = "Illustration" }
            .Bind(x => x.Path, ImagePath).Set(x => x.Style.Width = 100.Percent())
            .Set(x => x.Style.BackgroundImageAlignment = Alignment.Middle);

        DiscoverMore = new PrimaryButton { Id = "DiscoverMore", Text = "Continue" }
            .On(x => x.Touched, OnMoreTapped);

        LearnButton = new PrimaryButton { Id = "LearnButton", Text = "Learn them" }
            .On(x => x.Touched, OnLearnTapped);

        EndButton = new PrimaryButton { Id = "EndButton", Text = "Quit Anyway" }
            .On(x => x.Touched, OnEndTapped)
            .Set(x => x.Style.BackgroundColor = "#555");

        await Texts.AddRange(title, note);
        await ContentWrapper.AddRange(Texts, Illustration, DiscoverMore,
            LearnButton, EndButton);
        await Body.Add(ContentWrapper);
    }

    /// <summary>
    /// Falls back to zero when no batch is current, so subclasses need no null check.
    /// </summary>
    protected int ToLearn => Session?.ToLearn ?? 0;
    protected DiscoveryBatch? Session => DiscoveryBatch.Current;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await NowAndOnPageRevisiting(UpdateUI);

        // Caps the illustration at 30% of the root height, at most 230; a root height of 600 gives
        // 180, while 1000 gives 230.
        Illustration.Height(Math.Min(View.Root.ActualHeight * 0.3, 230));
    }

    public virtual Task OnMoreTapped() => Nav.Back();

    public virtual Task OnLearnTapped() => Alert.Toast("Not implemented");

    /// <summary>
    /// Not virtual, so every subclass ends by opening the account screen.
    /// </summary>
    public Task OnEndTapped() => MyAccount.Launch();

    /// <summary>
    /// Completes at once, so this page gets no back or menu control.
    /// </summary>
    protected override Task AddBackOrMenu() => Task.CompletedTask;
}
