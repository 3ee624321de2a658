/*
 * Runs a scenario challenge page: a scene image with the person's avatar, guide and exit buttons,
 * a row of target words, and a chat underneath. Each message the user sends is checked against the
 * remaining words. Matched words are removed from the model's list, and their tags animate away.
 * Once no words remain, the challenge is recorded as done, a Continue button is added and a
 * celebration plays. The nested chat reports keyboard changes back to the page, which then slides
 * its fixed content up; handlers subscribed during initialization are removed in Dispose.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using VM.Pages;
using UI.Modules;
using Zebble;
using Zebble.Mvvm;

namespace UI.Pages;

[CacheView]
class ScenarioChallenge : BasePage, ITemplate<VM.Pages.ScenarioChallenge>
{
    public VM.Pages.ScenarioChallenge Model = ViewModel.The<VM.Pages.ScenarioChallenge>();

    public Zebble.Stack FixedContent = new Zebble.Stack();
    public Canvas ImageContainer = new Canvas();
    public SolveRioImage BackgroundImage = new SolveRioImage();
    public ImageView Avatar = new ImageView();
    public Floating TopLeft = new Floating();
    public Floating TopRight = new Floating();
    public Row Remaining = new Row();
    public CenteredFlowLayout WordsContainer = new CenteredFlowLayout();

    int UsedWords = 0;
    TheChat Chat;

    protected Context Context => Model.Challenge.Get(x => x.Context);
    protected Person Person => Model.Challenge.Get(x => x.Person);
    /// <summary>
    /// Throttle flag for the guide: it stays true for two seconds after a guide is queued, so
    /// repeated taps in that window do nothing.
    /// </summary>
    bool IsShown;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        FixedContent.Id("FixedContent");
        ImageContainer.Id("ImageContainer");
        ImageContainer.ClipChildren = true;
        BackgroundImage.Id("BackgroundImage");
        BackgroundImage.Wiggle = true;

        BackgroundImage
            .Bind(x => x.Path, () => Model.Challenge, x => x.Context.ImageUrl())
            .Set(x => x.Style.Height = new Length.BindingLengthRequest(Width, a => a * 0.65f));
        Avatar.Id("Avatar");
        Avatar
            .Bind(x => x.Path, () => Model.Challenge, x => x.Person.ImageUrl());

        TopLeft.Id("TopLeft");
        TopLeft.TopLeft = true;
        TopRight.Id("TopRight");
        TopRight.TopRight = true;
        Remaining.Id("Remaining");
        Remaining
            .Bind(x => x.BackgroundColor, () => SolveRioColors.Frame)
            .Set(x => x.Style.Height = Length.AutoStrategy.Content);
        WordsContainer.Id("WordsContainer");
        WordsContainer
            .Bind(x => x.BackgroundColor, () => SolveRioColors.Frame)
            .Set(x => x.Style.Width = Length.AutoStrategy.Container)
            .Set(x => x.Style.Padding(horizontal: 15, vertical: 10));

        var guideSpacer = new FittedSpacer();
        var guideButton = new TertiaryIconButton
        {
            Circle = true
        }.On(x => x.Tapped, MandatoryGuideTapped);
        var exitSpacer = new FittedSpacer();
        var exitButton = new SecondaryIconButton
        {
            Circle = true
        }.On(x => x.Tapped, ExitTapped);

        await guideButton.Add(new Icon
        {
            Of = "Question",
            Sm = true
        });
        await exitButton.Add(new XIcon());
        await guideSpacer.Add(guideButton);
        await exitSpacer.Add(exitButton);

        await ImageContainer.Add(BackgroundImage);
        await TopLeft.Add(guideSpacer);
        await TopRight.Add(exitSpacer);
        await Remaining.Add(WordsContainer);

        await FixedContent.AddRange([ImageContainer, Avatar, TopLeft, TopRight, Remaining]);
        
        await Body.Add(FixedContent);
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        // The container clips its children, so matching its height to the image keeps the image
        // edges from showing past the container.
        ImageContainer.Height.BindTo(BackgroundImage.Height);
        // Places the word row directly under the image, for example at image Y 0 plus height 260,
        // which gives Y 260.
        Remaining.Y.BindTo(BackgroundImage.Y, BackgroundImage.Height, (iy, ih) => iy + ih);
        Avatar.Width.BindTo(BackgroundImage.Width, x => x / 2);
        Avatar.Height.BindTo(Avatar.Width);
        // The avatar is a square half the image's width, pinned to the image's bottom edge and
        // inset 10 from its right edge: with a 400-wide image at X 0, it is 200 square, X = 0 +
        // 400 − 200 − 10 = 190.
        Avatar.Y.BindTo(BackgroundImage.Y, BackgroundImage.Height, Avatar.Height, (x, y, z) => x + y - z);
        Avatar.X.BindTo(BackgroundImage.X, BackgroundImage.Width, Avatar.Width, (x, y, z) => x + y - z - 10);

        WordsContainer.Width(Length.AutoStrategy.Content); 

        Model.Leave.Changed += ResetState;

        // Shows the guide once on first load as non-mandatory; the question button calls it with
        // mandatory set to true.
        GuideTapped();
        UserKnowledge.KnowledgeChanged += RefreshWords;

        // AddChat removes any existing chat before adding a new one, so revisiting the page does
        // not stack several chats.
        await WhenShownOrPageRevisited(AddChat);
    }

    protected override async Task OnNavigationStarted()
    {
        await base.OnNavigationStarted();

        // Words are only added when the container is empty, so navigating back to this cached view
        // does not duplicate the tags.
        if (!WordsContainer.AllChildren.Any()) AddWords();
    }

    public override void Dispose()
    {
        UserKnowledge.KnowledgeChanged -= RefreshWords;
        Model.Leave.Changed -= ResetState;
        base.Dispose();
    }

    void RefreshWords(KnowledgeChangedReason reason, Word word)
    {
        // Knowledge changes for words outside this challenge's remaining list are ignored;
        // otherwise every tag refreshes.
        if (!Model.Words.Value.Contains(word)) return;

        WordsContainer.AllDescendants<WordTag>().Do(x => x.Refresh());
    }

    void ResetState()
    {
        // When leaving, the tags are cleared without awaiting; when the flag turns false again,
        // the word tags are rebuilt from the model.
        if (Model.Leave) WordsContainer.ClearChildren().RunInParallel(nameof(ResetState));
        else AddWords();
    }

    void AddWords() => UIWorkBatch.RunSync(async () =>
    {
        await WordsContainer.AddRange(Model.Words.Value.Select(x => new WordTag(x)));
        // The width is updated after adding, so the content-sized container measures the new tags.
        WordsContainer.Width.Update();
    });

    async Task AddChat()
    {
        Body.FindDescendent<TheChat>()?.RemoveSelf();

        Chat = new TheChat
        {
            Challenge = Model.Challenge,
            ChallengeView = this
        }.ZIndex(-1);

        await Body.Add(Chat);
        Chat.Height(Length.AutoStrategy.Container);
    }

    void MandatoryGuideTapped() => GuideTapped(true);

    void GuideTapped(bool mandatory = false)
    {
        if (IsShown) return;

        IsShown = true;

        Task.Delay(2.Seconds()).Then(() => IsShown = false).RunInParallel();
        Remaining.EnqueueGuide(new()
        {
            Key = "scenario-challenge",
            Text = "Challenge: Use these words correctly in the conversation.",
            Mandatory = mandatory
        });
    }

    async Task UserSpoke(string text)
    {
        var used = WordHelper.ExtractEnglishWords(text).Intersect(Model.Words.Value.Select(x => x.Text))
        .Select(Words.ByText).ExceptNull().ToArray();
        
        Model.Words.Value.Remove(used);
        
        WordsContainer.Descendents<WordTag>()
            .Where(x => x.Word.IsAnyOf(used))
            .Do(Used);

        // Only reached with an empty list once every target word has been used across all
        // messages.
        if (Model.Words.Value.None())
        {
            UserSession.Current.ScenariosKnowledge.Done(Model.Challenge);

            var continueCenter = await Chat.MessageScroller.AddAfter(new Center().Margin(top: 10));

            await continueCenter.Add(new PrimaryButton
            {
                Text = "Continue"
            }.On(x => x.Tapped,  _ => VM.Pages.Scenarios.Launch(PageTransition.SlideBack)));

            // Hides the chat footer and shortens the scroller by 30 to make room for the Continue
            // button.
            await UIWorkBatch.Run(async () =>
            {
                await Chat.Footer.IgnoredAsync(true);
                Chat.MessageScroller.Height(Chat.MessageScroller.ActualHeight - 30);
            });
            
            await CelebrateLottie.Show();
        }
    }

    /// <summary>
    /// Runs without being awaited for each matched tag; after the 300 ms pause the page may already
    /// be disposing, so the animation is skipped in that case.
    /// </summary>
    async void Used(WordTag tag)
    {
        UsedWords++;
        await Task.Delay(300);

        if (IsDisposing) return;

        var anim = Animation.Create(tag, 1.Seconds(),
            easing: AnimationEasing.EaseInOut,
            action: b => b.BackgroundColor(SolveRioColors.BrandGreen).Opacity(0)
            .Scale(2f));

        // The tag is removed only when the animation finishes, then the remaining tags are laid
        // out again.
        anim.OnCompleted(async () =>
        {
            await tag.RemoveSelf();
            WordsContainer.LayoutChildren();
        });
        
        await tag.Animate(anim);
        
        // Clearing and re-setting the content width lets the container shrink to fit the tags that
        // remain.
        UIWorkBatch.RunSync(() =>
        {
            WordsContainer.Width.Clear();
            WordsContainer.Width(Length.AutoStrategy.Content);
        });
    }

    async Task ExitTapped()
    {
        // Nothing happens unless the user confirms; audio is then stopped before navigating to the
        // challenges for this challenge's context.
        if (!await Dialogs.Current.Confirm("Sure?", "Do you want to quit?")) return;
        
        AudioContext.Stop();
        
        await VM.Pages.ContextChallenges.Launch(Model.Challenge.Get(x => x.Context));
    }

    public async Task ReCalculatePositions(bool keyboardShown)
    {
        // A negative top margin equal to the image height slides the image out of view while the
        // keyboard is open; the corner buttons are hidden at the same time.
        FixedContent.Margin(top: keyboardShown ? -ImageContainer.ActualHeight : 0);
        await TopLeft.IgnoredAsync(keyboardShown);
        await TopRight.IgnoredAsync(keyboardShown);
    }

    /// <summary>
    /// Chat for the challenge conversation. It opens the conversation with the challenge, shows the
    /// backstory and task, routes the user's messages back to the page for word matching, and
    /// voices the other party with the person's voice.
    /// </summary>
    public class TheChat : ChatModule<Domain.Chat.ChallengeConversation>
    {
        public Domain.Scenarios.Challenge Challenge;
        public ScenarioChallenge ChallengeView;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Existing messages are cleared first, and an empty Center is added before the
            // conversation opens and the backstory and task text are added.
            await Messages.ClearChildren();
            await Messages.Add(new Center());
            await Conversation.Open(Challenge);

            await Messages.Add(new Light
            {
                Text = Challenge.BackstoryWithName()
            }.TextAlignment(Alignment.Center).Padding(all: 30, horizontal: 50, bottom: 0));

            await Messages.Add(new Regular
            {
                Text = Challenge.Do
            }.TextColor(SolveRioColors.Violet)
            .TextAlignment(Alignment.Center)
            .Font(15)
            .Padding(all: 20, horizontal: 50));
            
            MessageScroller.Height(Length.AutoStrategy.Container);
        }

        protected override void OnKeyboardShown()
        {
            base.OnKeyboardShown();
            ChallengeView.ReCalculatePositions(true).RunInParallel();
            ScrollDown();
        }

        protected override void OnKeyboardHidden()
        {
            base.OnKeyboardHidden();
            ChallengeView.ReCalculatePositions(false).RunInParallel();
            ScrollDown();
        }
        /// <summary>
        /// Uses the first comma-separated party name, trimmed: "Waiter, Chef" gives "Waiter".
        /// </summary>
        protected override string Party => Challenge.Party.Split(',').Trim().First();

        protected override bool CanShowFace() => false;

        protected override async Task<ChatMessage> AddMessage(string text = "…", bool me = false, bool isVoice = false, bool translatable = true)
        {
            // The user's non-empty text is checked for target words before the message itself is
            // added.
            if (me && text.HasValue())
                await FindParent<ScenarioChallenge>().UserSpoke(text);

            var message = await base.AddMessage(text, me, isVoice);

            if (!me)
            {
                // Replies from the other party are indented by 20, and the last chat row's play
                // icon is given the challenge person's voice.
                message.Parent.Margin(left: 20);
                AllDescendents().OfType<LexiChatRow>().Last().PlayIcon.Voice = Challenge.Person.GetVoice();
            }

            return message;
        }
    }
}
