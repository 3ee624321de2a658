/*
 * Base layout for onboarding steps: subclasses supply a progress ratio, a title, an optional
 * subtitle and a Lottie file. InitializeFromMarkup places a progress bar, the illustration, the
 * title, the subtitle, a gap line and the Content and Buttons stacks into Body, and subclasses
 * fill Content and Buttons after calling the base method. Once the page is initialized, the
 * illustration's height is bound to whatever space its visible siblings leave in the scroller.
 */
using Domain;
using UI.Templates;
abstract class OnboardingPage : NavbarPageEmpty
{
    const int Margins = 70;

    public Center ProgressContainer = new();
    public Lottie IllustrationView = new();
    public BigTitle TitleView = new();
    public Info SubtitleView = new();
    public Stack Content = new();
    public Stack Buttons = new();

    protected abstract float Progress { get; }
    protected abstract string PageTitle { get; }

    protected abstract string LottieFile { get; }
    protected virtual string PageSubtitle => string.Empty;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        Title = string.Empty;

        ProgressContainer.Id("ProgressContainer").Set(x => x.Style.Margin.Bottom = 20);
        var progressBar = new ProgressBar
        {
            Ratio = Progress
        }.Set(x => x.Style.Height = 10);
        IllustrationView.Id("IllustrationView").Set(x => x.File = LottieFile);
        TitleView.Id("TitleView").Set(x => x.Translate = true).Text(PageTitle).TextColor(Session.IsDark ? SolveRioColors.Violet2 : SolveRioColors.Grape2).Set(x => x.Wrap = true).Set(x => x.Style.Padding(null, 40, 0));
        SubtitleView.Id("SubtitleView").Set(x => x.Translate = true).Text(PageSubtitle).Set(x => x.TextAlignment = Alignment.Center).Ignored(PageSubtitle.IsEmpty()).Set(x => x.Wrap = true)
            .Set(x => x.Style.Margin.Top = 10);
        var gapLine = new GapLine();
        Content.Id("Content");
        Buttons.Id("Buttons");

        await ProgressContainer.Add(progressBar);
        await Body.AddRange(new View[] { ProgressContainer, IllustrationView, TitleView, SubtitleView, gapLine, Content, Buttons });
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        // BodyScroller is prepended so that args[0] in CalculateLottieHeight is the total height
        // and the rest are sibling heights. Siblings ignored at this moment, such as an empty
        // subtitle, are left out.
        var availableHeights = IllustrationView.AllSiblings.Prepend(BodyScroller).Except(v => v.Ignored)
            .Select(x => x.Height)
            .ToArray();

        IllustrationView.Height.BindTo(availableHeights, CalculateLottieHeight);
    }

    float CalculateLottieHeight(float[] args)
    {
        if (LottieFile.IsEmpty()) return 0;

        // For example, a scroller 800 high with siblings totalling 400 gives 800 − 400 − 70 = 330,
        // which is then clamped at 0 from below.
        var offset = args[0] - args.Skip(1).Sum(v => v) - Margins;
        // limit height to 75% of screen width
        var result = offset.LimitWithin(0, Device.Screen.Width * .75f);
        return result;
    }
}
