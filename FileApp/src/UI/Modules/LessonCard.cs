/*
 * Base for the conversation lesson cards: OnInitializing builds the shared layout of progress
 * bars, instruction, optional title, the subclass's own components and a Skip/Check button row.
 * The main button runs a two-stage flow: while it reads "Check", taps call the subclass's Verify,
 * and success turns it into "Continue"; the next tap records analytics and dismisses the card.
 * Subclasses supply Instruction, AddComponents and Verify, and may override the virtual flags to
 * show Skip, hide the title or stop scrolling. Helpers for playing card audio and for normalizing
 * answer text are shared by all cards.
 */
namespace UI.Modules;

using Domain;
using static Domain.AudioContext;
using static Domain.UITranslations;
using static Domain.SolveRioColors;

abstract partial class LessonCard<T> : BaseCard where T : Domain.ConversationLessonCard
{
    readonly Domain.AnalyticsScope Navigation;
    protected T Card;
    /// <summary>
    /// Set only by Skip, just before the card is dismissed, so it marks a skipped card rather than
    /// an answered one.
    /// </summary>
    protected bool ShouldSkip;
    protected PrimaryButton Button = new PrimaryButton { Text = "Check", Translate = true };
    protected SecondaryButton SkipButton = new SecondaryButton { Text = "Skip", Translate = true };
    protected Row ButtonRow = new Row();
    protected Bold Title;
    InstructionText InstructionText = new InstructionText();

    /// <summary>
    /// Called on each "Check" tap; true leads to Succeeded, false plays the incorrect-answer sound.
    /// </summary>
    protected abstract Task<bool> Verify();
    protected abstract string Instruction { get; }

    protected abstract Task AddComponents();

    public static string GetCorrect() => new[] { "Well done!", "Great job!", "Nice!", "Great work!", "Bravo!", "Bingo!", "You got it!", "That's it!", "Exactly!", "Correct!" }.PickRandom();

    protected virtual bool ShowSkip => false;

    /// <summary>
    /// The button text doubles as state: "Continue" only appears after Succeeded.
    /// </summary>
    protected async Task ButtonTapped()
    {
        // Both the raw and the translated text are compared because the button is created with
        // Translate = true.
        if (Button.Text == "Continue" || Button.Text == "Continue".Translate())
        {
            // The event name is the card type name without "Card", shortened by Summarize(9), plus
            // "_next".
            Analytics.Record(Navigation, $"{Card.GetType().Name.Remove("Card").Summarize(9)}_next");
            await Dismiss();
        }
        else if (await Verify()) await Succeeded();
        else await Play(DingSound.IncorrectAnswer);
    }

    protected async Task Skip()
    {
        Analytics.Record(Navigation, $"{Card.GetType().Name.Remove("Card")}_skip");
        // Recognition is stopped before dismissing so no speech input arrives after the card is
        // gone.
        ShouldSkip = true;
        await Device.Speech.Recognizer.Stop();
        await Dismiss();
    }

    int Step => Card.StepNo;
    int TotalSteps => Card.TotalCards;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        // The instruction, title, components and buttons are added in this order, which is their
        // top-to-bottom order on screen.
        await Session.IsOnline();

        await CreateProgress();

        await Add(InstructionText.Text(Instruction).Translate());

        if (AddTitleText) Title = await Add(new Bold(Card.Text).TextAlignment(Alignment.Center).Font(size: 25).Margin(15));

        await AddComponents();

        await Add(new VGap().Xs());

        // Without Skip the main button is centred and widened to 70 percent; with Skip it shares
        // the row at 45 percent.
        if (ShowSkip)
        {
            await SkipButton.IgnoredAsync(false);
            await ButtonRow.Add(SkipButton);
        }
        else Button.CenterHorizontally();

        await ButtonRow.Add(new VGap().Width(10.Percent()));
        await ButtonRow.Add(Button.Width(ShowSkip ? 45.Percent() : 70.Percent()));

        await Add(ButtonRow);
    }

    /// <summary>
    /// One bar is drawn per card. For example, Step 2 of 5 gives 2 bars in the instruction colour
    /// (i = 1, 2) and 3 light bars (i = 2, 3, 4).
    /// </summary>
    async Task CreateProgress()
    {
        var holder = new Row().Margin(15, 0);
        await holder.Add(new Canvas());

        for (int i = 1; i <= Step; i++) await AddBar(InstructionText.TextColor);
        for (int i = Step; i < TotalSteps; i++) await AddBar(GrapeLight.OrIfDark(Grape));

        Task AddBar(Bindable<Color> color)
        {
            return holder.Add(new Canvas().BackgroundColor(color).Height(6).BorderRadius(2.5f).Width(10.Percent()).Margin(right: 15));
        }

        // The final bar loses its right margin so the empty canvases on both sides keep the row
        // balanced.
        holder.AllChildren.Last().Margin(right: 0);
        await holder.Add(new Canvas());

        await Add(holder);
    }

    protected virtual bool AddTitleText => true;

    protected virtual async Task Succeeded()
    {
        // Returning early keeps a second success from replaying the sound or resizing the button.
        if (Button.Text == "Continue") return;
        Button.Text("Continue");
        await Play(DingSound.CorrectAnswer, null, true);
        await SkipButton.IgnoredAsync(true);
        Button.Width(70.Percent()).CenterHorizontally();
    }

    /// <summary>
    /// Swaps the given view for an absolutely placed message and check-mark animation at the same Y
    /// position. Tapping it acts like the main button.
    /// </summary>
    protected async Task ShowGoodJob(View insteadOf)
    {
        // An already hidden view means the message was shown, so it is not added twice.
        if (!insteadOf.Visible) return;
        insteadOf.Hide();
        var stack = new Stack().Absolute(true).Y(insteadOf.ActualY).Margin(insteadOf.Margin.Left.CurrentValue);
        await stack.Add(new Bold(GetCorrect()).TextAlignment(Alignment.Center).TextColor(SolveRioColors.Turquoise).Translate().Font(size: 20));
        await (await stack.Add(new Center().Margin(top: 5))).Add(new Lottie { File = "Review/check-mark.json" }.Size(40));
        stack.On(x => x.Tapped, ButtonTapped);
        await AddBefore(insteadOf, stack);
    }

    UI.Pages.ConversationChallenge HostPage => FindParent<UI.Pages.ConversationChallenge>();

    protected void PlayQuestion()
    {
        if (Card.Part != "question") return;
        var page = HostPage;
        if (page is null) return;

        // Clearing first leaves only this card's handler on the page, dropping any handlers from
        // earlier cards.
        page.OnVideoFinished = null;
        page.OnVideoFinished += OnQuestionFinished;
        page.Play();
    }

    protected virtual void OnQuestionFinished()
    {
    }

    protected async Task PlayAudio()
    {
        if (Card.Part == "question") PlayQuestion();
        else await PlayAudio(Card.Speaker, Card.Text);
    }

    /// <summary>
    /// Asks the voice service for a URL for this text and speaker, reading it from cache or
    /// downloading it.
    /// </summary>
    protected static async Task PlayAudio(Domain.Scenarios.Person person, string text)
    {
        var url = SolveRio.UrlDiscovery.GetSpecificVoiceUrl(text, person.GetVoice(0.8f, 0.9));
        // Any failure in the lookup or playback ends in playing the text alone.
        try
        {
            var specificAudio = await Device.Network.FromCacheOrDownload(url.AsUri()).Get(x => x.ToString(System.Text.Encoding.UTF8));
            // A reply that is not a URL is passed on as null, with the text still given.
            if (!specificAudio.IsUrl()) specificAudio = null;
            await Play(specificAudio, text);
        }
        catch
        {
            await Play(text);
        }
    }

    /// <summary>
    /// Normalizes an answer for comparison: lowercase, unify apostrophes, expand contractions, drop
    /// ":00", then keep only letters and digits. For example "Let's go!" becomes "letusgo", and
    /// "10:00" becomes "10".
    /// </summary>
    protected static string Clean(string text)
    {
        return text.OrEmpty().ToLower().Trim()
            .Replace("’", "'")
            .Replace("‘", "'")
            .Replace("`", "'")
            .Replace("let's", "letus")
            .Replace("'s", "is")
            .Replace("'ll", "will")
            .Replace("'re", "are")
            .Replace("'ve", "have")
            .Replace("'m", "am")
            .Replace("n't", "not")
            .Replace("'d", "would")
            .Replace(":00", "").Where(x => x.IsLetterOrDigit()).ToString("");
    }

    /// <summary>
    /// The minimum height is the parent's height minus the sibling views, so the card fills the
    /// remaining space but can still grow with its content.
    /// </summary>
    protected override void SetHeight()
    {
        if (Parent != null) Height.MinLimit = Parent.ActualHeight - CurrentSiblings.Sum(v => v.ActualHeight);
        this.Height(Length.AutoStrategy.Content);
    }

    internal override async void Activate()
    {
        base.Activate();

        // Waits for a ScrollView parent, retrying up to 100 times 50 ms apart (about 5 seconds).
        for (var attempt = 100; attempt > 0; attempt--)
        {
            var scroller = FindParent<ScrollView>();
            if (scroller != null)
            {
                scroller.EnableScrolling = !DisableScrolling;
                return;
            }

            await Task.Delay(50);
            // Polling stops if the card is being disposed or the current page view model is no
            // longer a ConversationChallenge.
            if (IsDisposing || Zebble.Mvvm.ViewModel.Page is not VM.Pages.ConversationChallenge) return;
        }
    }

    protected virtual bool DisableScrolling => false;
}
