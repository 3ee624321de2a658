/*
 * Builds and runs the definition page. OnInitializing reads the word and purpose, queues content
 * cards (usage analysis, synonyms, examples), shows the senses and renders the first two cards.
 * OnRendered places the nav bar over the scroller and adds a footer chosen by purpose. After
 * navigation, further queued cards are rendered as the user scrolls, until the list is tall
 * enough. Scrolling hides the top bar when moving down and brings it back when moving up. Exit
 * pops the word stack, hides the popup and runs the post-visit steps.
 */
using Olive;
using System;
using Zebble; using static Domain.Pronouncer;
using Domain;
using static Domain.Session;
using static Domain.WordExtensions;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using UI.Services;
using System.Diagnostics.CodeAnalysis; 
using AdSelector = UI.Services.AdSelector;

namespace UI.Pages
{
partial class Definition : UI.Templates.NavbarPageEmpty
{
    bool IsAddingExamples;
    Zebble.NavigationBar TopNavigation;
    float TopNavigationHeight;
    float OldScrollPosition = 0;
    bool NavigationHidden = false;
    float InitialNavigationY;
    ConcurrentQueue<object> RemainingCards;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Purpose = Nav.Param<DefinitionVisitPurpose>("purpose");

        Body.Background(IsDark ? Domain.SolveRioColors.Black : Domain.SolveRioColors.White);
        // The warning, the speaker icon and the page all take the same navigation word.
        Insult.Word = SpeakerIcon.Word = Word = Nav.Param<Word>("Word");
        WordStack.Push(new DefinitionPageInfo { Word = Word });
        // UpdateLearningStatus reads Purpose, so Purpose must be set before this call.
        UpdateLearningStatus();
        TitleView.Text = Word.ToString();
        NavBar.Left.Width(100.Percent());
        var favouredRank = Words.GetFavouredRank(Word);
        // The subtitle is the phonetic text plus two spaces, then the rank. The favoured rank is
        // used when it is nonzero, e.g. rank 12345 shows "#12,345".
        SubTitleView.Text = $"{Word.Phonetic().WithSuffix("  ")}{$"#{(favouredRank == 0 ? Word.Rank : favouredRank):N0}"}";
        await LoadCards();
        // Reserves 250 per queued card, capped at three root heights, e.g. 10 cards give 2500, but
        // a root of 800 caps it at 2400.
        TheList.Height.MinLimit = ((int)RemainingCards.Count * 250).LimitMax((int)Root.ActualHeight * 3);
        BodyScroller.BackgroundColor =
         Body.BackgroundColor =
         NavBar.BackgroundColor =
         BackgroundColor =
         Domain.SolveRioColors.TintedFrame;

        await Senses.UpdateDataSource(await GetSenses());
        // Two cards are rendered up front; the rest are added later by CreateEnoughCards.
        await RenderCard();
        await RenderCard();

        OnboardingScope.Record("Enter");

        // The bar is made absolute with a high z-index so it floats over the scroller and can
        // slide away.
        TopNavigation = AllDescendents().OfType<Zebble.NavigationBar>().FirstOrDefault();
        TopNavigation.Absolute(true).ZIndex(100);

        BodyScroller.UserScrolledVertically.Handle(Scrolling);
    }

    void Scrolling()
    {
        // Moves smaller than 50 × hardware density are ignored, e.g. 150 at density 3.
        // OldScrollPosition is only updated past this check, so small moves add up.
        if ((BodyScroller.ScrollY - OldScrollPosition).Abs() < (50 * Zebble.Device.Screen.HardwareDensity)) return;

        // Scrolling down
        if (BodyScroller.ScrollY - OldScrollPosition > 0)
        {
            // The bar hides only after scrolling past 300, and slides up by its own height.
            if (BodyScroller.ScrollY > 300 && !NavigationHidden)
            {
                TopNavigation.Animate(500.Milliseconds(), AnimationEasing.EaseIn, x => x.Y(-TopNavigationHeight));
                NavigationHidden = true;
            }
        }
        // Scrolling up
        else
        {
            if (NavigationHidden)
            {
                 TopNavigation.Animate(150.Milliseconds(), AnimationEasing.EaseIn, x => x.Y(InitialNavigationY));
                NavigationHidden = false;
            }
        }

        OldScrollPosition = BodyScroller.ScrollY;
    }

    async Task LoadCards()
    {
        RemainingCards = new ConcurrentQueue<object>();

        var content = await Word.Content();
        // With no content the queue stays empty, so no cards are shown.
        if (content == null) return; // Rare error.

        if (content.Usage.HasValue()) RemainingCards.Enqueue(new UI.Modules.LexiAnalysisView(Word, LexiAnalysis.Shorten(content.Usage, Word)));
        if (content.Comparisons.Any()) RemainingCards.Enqueue(new UI.Modules.LexiSynonymsView(Word));

        // Example cards follow the usage and synonym cards.
        foreach (var item in await Word.Data().GetExamples(content).ExceptNull())
            RemainingCards.Enqueue(item);
    }

    async Task ConfigureActions()
    {
        // Home visits turn the button into "Continue" and make it draggable; no footer is added.
        if (Purpose is DefinitionVisitPurpose.ShowWordFromHome)
        {
            ContinueButton.Width(100).Text("Continue").Font(size: 14).Translate();
            HandlePanning(ContinueButton);
            return;
        }

        View footer;

        if (Purpose is DefinitionVisitPurpose.DefinitionPageFamiliarityPreview)
        {
            footer = new UI.Modules.WordKnowledgeStatus { Word = Word, CompactMode = false }.Padding(15, bottom: 10);
        }
        else
        {
            // Other purposes hide the button and show the animation instead: a check mark for
            // Correct, a cross for anything else.
            await ContinueButton.IgnoredAsync();
            await ContinueAnimation.IgnoredAsync(false);

            if (Purpose is DefinitionVisitPurpose.Correct) ContinueAnimation.File = "Review/check-mark.json";
            else ContinueAnimation.File = "Review/cross-mark.json";

            footer = new UI.Modules.ScheduleNextReview(Word.Learning());
        }

        footer.BackgroundColor = Domain.SolveRioColors.TintedFrame;
        footer.Padding(top: 5).Border(top: 1, color: Domain.SolveRioColors.TintedFrame.Darken(20));

        // Pins the footer to the scroller's bottom edge: Y = scroller Y + scroller height − footer
        // height, e.g. 0 + 800 − 120 = 680.
        footer.Y.BindTo(BodyScroller.Y, BodyScroller.Height, footer.Height, (x, y, z) => x + y - z);

        await SafeAreaContainer.Add(footer);
        await footer.BringToFront();

        var shadow = new Canvas
        {
            BackgroundColor = new GradientColor(Domain.SolveRioColors.Black.WithAlpha(0), Domain.SolveRioColors.Black.WithAlpha(40), 10, GradientColor.Direction.Down)
        }.Height(25);

        // A 25-high gradient sits just above the footer.
        shadow.Y.BindTo(footer.Y, x => x - 25);

        await SafeAreaContainer.Add(shadow);
        await shadow.BringToFront();
        HandlePanning(footer);
    }

    async Task<WordSense[]> GetSenses()
    {
        var result = await Word.Content().Get(x => x.SensesAndPhrases());

        // Each sense is linked back to this page's word.
        result.Do(v => v.Word = Word);

        return result;
    }

    void UpdateLearningStatus()
    {
        // Only visits from home count as a lookup and start learning.
        if (Purpose is not DefinitionVisitPurpose.ShowWordFromHome) return; // Peek / review challenge
        if (Word == default) return;

        var learning = Word.Learning();

        learning.LookedUp();

        learning.StartLearningProcess();
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();
        
        // The height is read after render; Scrolling slides the bar up by this amount.
        TopNavigationHeight = TopNavigation.ActualHeight;
        await UIWorkBatch.Run(async () =>
        {
            // Title width is the bar width minus the first PrimaryButton on the right; with no
            // such button the difference is null and -10 is used.
            TitleView.Width.Set((NavBar.ActualWidth - (NavBar.Right.AllChildren<PrimaryButton>().FirstOrDefault()?.ActualWidth)) ?? -10 );

            NavBar.Height.BindTo(SubtitleRow.Height, TitleView.Height, TitleView.Margin.Top, (sh, th, tm) => sh + th + tm + 5);
        });

        InitialNavigationY = TopNavigation.ActualY;
        var height = TopNavigation.ActualHeight;

        // Edit height and Y to help "Combine" NavBar and Body background colors
        BodyScroller.Y(TopNavigation.ActualY).Height(BodyScroller.ActualHeight + height);

        Body.Padding(top: height);

        // The footer is set up only now, because it binds to the scroller's final position.
        await ConfigureActions();

        // Remove Android focus indicator
        (BodyScroller.Native as Android.Views.ViewGroup).DescendantFocusability = Android.Views.DescendantFocusability.BlockDescendants;
    }

    async Task CreateEnoughCards()
    {
        if (IsAddingExamples) return;

        await CreateEnoughCards(false);
    }

    async Task CreateEnoughCards(bool speculative)
    {
        if (IsAddingExamples) return;

        IsAddingExamples = true;

        // Renders cards until the list is tall enough or the queue is empty.
        while (!HaveEnoughRendered() && await RenderCard()) { }

        IsAddingExamples = false;
        // Makes one more pass; that nested call passes true, so it does not repeat again.
        if (!speculative) await CreateEnoughCards(true);
    }

    /// <summary>
    /// E.g. viewport 800 and scroll 200 need more than 2000 of card height.
    /// </summary>
    bool HaveEnoughRendered() => TheList.CurrentChildren.Sum(x => x.ActualHeight) > BodyScroller.ActualHeight + BodyScroller.ScrollY + 1000;

    async Task<bool> RenderCard()
    {
        // Returns false when the queue is not created yet or is empty, which ends the loop in
        // CreateEnoughCards.
        if (RemainingCards == null || !RemainingCards.TryDequeue(out var card)) return false;

        await TheList.Add(RenderCard(card));
        return true;
    }

    protected override async Task OnNavigationCompleted()
    {
        await base.OnNavigationCompleted();
        await CreateEnoughCards();

        // Lazy loading on scroll is hooked up only once the page is shown.
        BodyScroller.UserScrolledVertically.Handle(CreateEnoughCards);
    }

    void OnWordTapped() => Speak(Word);

    public static async Task Exit()
    {
        await Stop();

        // If not word popup on top, close, else show word popup on top.
        WordStack.TryPop();

        // SpeakerIcon.Word is static, so it goes back to the word now on top, or null when the
        // stack is empty.
        SpeakerIcon.Word = WordStack?.TryPeek()?.Word;

        await WordTagUpdate();

        OnboardingScope.Record("Continue");

        // Only a definition popup on top is hidden, and only then do the post-visit steps run.
        if (Nav.CurrentPage is PopUp<Definition>)
        {
            await Nav.HidePopUp();
            await Exited();
        }

        // Inside a Challenge, the active card is dismissed too.
        if (Nav.CurrentPage is Challenge challenge) await (challenge.Deck.ActiveCard?.Dismiss() ?? Task.CompletedTask);
    }

    static async Task Exited()
    {
        await AdSelector.Unrewarded.Restore().Tick();
        IncreaseDefinitionPageVisitCount();
        await VM.Pages.FirstWordPopUp.Launch();
        await EncourageFeedback();
    }

    static void IncreaseDefinitionPageVisitCount() => UserSession.Current.DefinitionPageVisited++;

    static async Task EncourageFeedback()
    {
        // Offline users get no feedback or review prompts.
        if (await IsOffline()) return;

        await HelpUs.Launch();
        await ReviewPrompt.Show();
    }

    View RenderCard(object card)
    {
        var viewModel = new WordCardViewModel(Word, card);

        // Views queued by LoadCards are shown as they are.
        if (card is View customView) return customView;
        if (card is Quote quote)
        {
            // This title selects the Words of Wisdom layout; other quotes use QuoteView.
            if (quote.Title == "Words of Wisdom") return new UI.Modules.WordsOfWisdom().Set(x => x.Model.Set(viewModel));
            else return new UI.Modules.QuoteView().Set(x => x.Model.Set(viewModel));
        }
        if (card is News news) return new UI.Modules.NewsView().Set(x => x.Model.Set(viewModel));
        if (card is Youtube video) return new UI.Modules.YoutubeView().Set(x => x.Model.Set(viewModel));

        // Any other card type throws.
        throw new NotSupportedException("Unsupported card: " + card?.GetType().Name);
    }

    public static async Task WordTagUpdate() => Root.AllDescendents().OfType<WordTag>()?.Do(x => x.UpdateBackground());

    protected override Task AddBackOrMenu() => Task.CompletedTask;
}
}
