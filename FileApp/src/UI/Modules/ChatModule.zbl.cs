/*
 * Shows an AI chat as if it were being typed live. Reply text is cleaned by Type and appended to a
 * pending buffer, guarded by a lock on Conversation. A single loop started in OnInitialized takes
 * one character at a time, with a random delay. It grows the current bubble and closes it at
 * sentence boundaries. SendTapped adds the user's bubble and an empty reply bubble, then counts
 * the message against the daily quota. Within the quota, it fetches the reply on a pool thread,
 * and that reply comes back through Type. Auto-scrolling to the bottom pauses for three seconds
 * after the user scrolls up.
 */
using SolveRio;
using Domain;
using Domain.Chat;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static VM.Components.Guide;
using VM.Pages;
using Zebble;
using Zebble.Billing;
using Zebble.Device;
using Zebble.Mvvm;
using Zebble.Services;
using static Olive.OliveExtensions;

namespace UI.Modules;

/// <summary>
/// TConversation needs a parameterless constructor because a fresh instance is created when the
/// module is constructed.
/// </summary>
abstract class ChatModule<TConversation> : ChatModule where TConversation : AIConversation, new()
{
    /// <summary>
    /// UntypedAIWords holds text queued but not yet shown, and is only read or written under the
    /// Conversation lock. CurrentAIMessageText holds what has already been typed into the open
    /// bubble.
    /// </summary>
    string UntypedAIWords, CurrentAIMessageText = "";
    SmartText CurrentAIMessage;
    protected TConversation Conversation = new TConversation();
    AudioRecorder Recorder = new AudioRecorder();
    ImageView SendButton = new ImageView().Size(32).Margin(5, left: 0).Path("Images/Icons/send.png").Ignored();
    View LastLexiMessage, LastUserMessage;
    TranslateBox LastTranslateBox;
    DateTime? LastUserScrolled;
    protected int AllowedMessages;
    Task PreventGC;
    float OriginScrollY;
    /// <summary>
    /// Non-Pro users get this fixed allowance in place of any purchased credit.
    /// </summary>
    const int MaxAllowedMessageForBasicUsers = 15;
    /// <summary>
    /// Set once the free limit is reached, and cleared each time the page is shown or revisited.
    /// </summary>
    bool LockSending;
    protected Learning Learning;

    public static readonly AnalyticsScope ChatBotScope;
    static readonly Random Random = new();

    protected void TypeLine(string message) => Type(message + "\n");

    /// <summary>
    /// Strips quotes and carriage returns, turns tabs into spaces, collapses double spaces, and
    /// removes spaces before punctuation. It also turns "..." into "…" and drops the dot after Dr
    /// and Mr, so those titles don't close a bubble early. For example, "Hi  Mr. Lee ." becomes "Hi
    /// Mr Lee.".
    /// </summary>
    protected void Type(string message)
    {
        // Locked because Type can run on a pool thread, through FetchMessage or LexiSaid, while
        // KeepTyping consumes the buffer.
        lock (Conversation)
        {
            UntypedAIWords += message
                .Replace("\"", "").Replace("\r", "")
                .Replace('\t', ' ')
                .KeepReplacing("  ", " ")
                .Replace(" .", ".").Replace(" !", "!").Replace(" ?", "?").Replace(" ,", ",").Replace(" ;", ";")
                .Replace("...", "…")
                .Replace("Dr.", "Dr").Replace("Mr.", "Mr");

            UntypedAIWords = UntypedAIWords.ReplaceWholeWord("OpenAI", "SolveRio", true);
        }
    }

    public bool IsLexiFinishedTyping()
    {
        // Reports finished while disposing, so waiting loops such as AwaitLexiTyping can exit.
        if (IsDisposing) return true;

        lock (Conversation) return UntypedAIWords.IsEmpty();
    }

    protected async Task AwaitLexiTyping() { while (!IsLexiFinishedTyping()) await Task.Delay(50); }

    /// <summary>
    /// Returns false when nothing is queued, which tells KeepTyping not to scroll for that tick.
    /// </summary>
    async Task<bool> TypeOneLetter()
    {
        var next = default(char);
        char letter;
        bool isLast;

        lock (Conversation)
        {
            if (UntypedAIWords.IsEmpty()) return false;

            letter = UntypedAIWords[0];
            UntypedAIWords = UntypedAIWords.Substring(1);

            isLast = UntypedAIWords.IsEmpty();
            // The next character is peeked so that scrolling can happen just before a line break
            // starts.
            if (!isLast) next = UntypedAIWords[0];
        }

        CurrentAIMessageText += letter;

        // The bubble is created lazily, so leading whitespace or newlines never open an empty
        // bubble.
        if (CurrentAIMessage == null && !char.IsWhiteSpace(letter)) CurrentAIMessage = await AddMessage();

        // When this letter emptied the queue, the translate box receives the full text typed so
        // far.
        if (IsLexiFinishedTyping()) LastTranslateBox.OriginalText = CurrentAIMessageText;

        CurrentAIMessage?.Set(x => x.SourceText = CurrentAIMessageText);

        if (Conversation.SupportsAudio)
        {
            (this.CurrentAIMessage?.Parent as LexiChatRow)?.Anticipate(Conversation.Voice, AnticipateFinalMessage(CurrentAIMessageText.TrimOrEmpty(), UntypedAIWords.TrimOrEmpty()));
        }

        // A bubble closes on any of three conditions. The first is when the final queued character
        // is one of \n ! . ? ; …. The second is when the text ends with ?, !, . or : followed by a
        // newline. The third is when the text is over 80 characters and ends with "? ", "! " or ".
        // ".
        if (isLast && "\n!.?;…".Contains(letter)) EndMessage();
        else if (CurrentAIMessageText.EndsWithAny("?\n", "!\n", ".\n", ":\n")) EndMessage();
        else if (CurrentAIMessageText.Length > 80 && CurrentAIMessageText.EndsWithAny("? ", "! ", ". ")) EndMessage();

        // Scrolls whenever a newline is next, or every 10 characters typed into the bubble.
        if (next == '\n' || CurrentAIMessageText.OrEmpty().Length % 10 == 0) ScrollDown();

        return true;
    }

    /// <summary>
    /// Walks the pending text with rules close to those in TypeOneLetter, to predict the bubble's
    /// final text for audio. For current "Hi" and rest " there.\nMore", the newline after "." stops
    /// the walk and "Hi there." is returned. It returns null when no boundary is found.
    /// </summary>
    static string AnticipateFinalMessage(string current, string rest)
    {
        var result = new StringBuilder(current, current.Length + rest.Length);
        // Seeded with a non-punctuation character so a boundary can't come from the last character
        // of current.
        var last = 'z';

        for (int i = 0; i < rest.Length; i++)
        {
            var c = rest[i];
            var isLast = i == rest.Length - 1;
            result.Append(c);

            if (isLast && "\n!.?;…".Contains(c)) return result.ToString().Trim();

            if ("?!.:".Contains(last) && (c == '\n' || (c == ' ' && result.Length > 80))) return result.ToString().Trim();
            last = c;
        }

        return default;
    }

    /// <summary>
    /// Sends the final stripped text for audio, gives the translate box its text and reveals the
    /// translate icons. It then resets the state so the next letter opens a new bubble.
    /// </summary>
    protected void EndMessage()
    {
        if (IsDisposing) return;

        if (Conversation.SupportsAudio)
            (this.CurrentAIMessage?.Parent as LexiChatRow)?.Anticipate(Conversation.Voice, CurrentAIMessage.SourceText.RemoveHtmlTags().Trim());

        if (CurrentAIMessage != null && LastTranslateBox != null && !LastTranslateBox.IsDisposing)
        {
            LastTranslateBox.OriginalText = CurrentAIMessageText;
            LastTranslateBox.Parent?.Descendents<TranslateIcon>().Do(x => x.Visible = true);
        }

        CurrentAIMessage = null;
        CurrentAIMessageText = "";
    }

    /// <summary>
    /// Upper bound is exclusive, so each delay falls between 20 and 129 ms.
    /// </summary>
    static int NextDelay() => Random.Next(20, 130);

    /// <summary>
    /// Runs for the module's whole life; stopping the loop depends on IsDisposing.
    /// </summary>
    async Task KeepTyping()
    {
        while (!IsDisposing)
        {
            var typedAnything = await TypeOneLetter();
            await Task.Delay(NextDelay());
            if (IsLexiFinishedTyping() & typedAnything) ScrollDown();
        }
    }

    /// <summary>
    /// Replaces any pending reply with a single "…", so the open bubble ends quickly. When nothing
    /// is pending, it closes the current bubble directly.
    /// </summary>
    protected void StopLexi()
    {
        Conversation.ChangeTopic();

        lock (Conversation)
        {
            if (UntypedAIWords.HasValue()) UntypedAIWords = "…";
            else EndMessage();
        }
    }

    protected Word Word => Learning?.Word;
    /// <summary>
    /// The recorder and send button must be placed next to Input before their visibility is toggled
    /// by InputTextChanged.
    /// </summary>
    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        await Input.AddAfter(Recorder);
        await Input.AddAfter(SendButton);
        Input.Text = string.Empty;

        Recorder.Heard.Handle(x =>
        {
            Input.Text += x.Trim().WithPrefix(" ");
            ResizeInputManually();
        });

        Recorder.RecordingStopped.Handle(InputTextChanged);
        SendButton.Tapped.Handle(SendTapped);

        Conversation.LexiSaid += Type;
        Input.Focused.Changed += InputFocused;
        Input.UserTextChanged.Handle(InputTextChanged);

        // Pro users get purchased credit plus 10000, so 50 credits gives 10050. Non-Pro users
        // always get 15.
        AllowedMessages = UserSession.Current.GetTotalPurchasedChatCredit();

        if (BillingContext.Current.HasPro()) AllowedMessages += 10000;
        else AllowedMessages = MaxAllowedMessageForBasicUsers;

        Device.Keyboard.Shown += OnKeyboardShown;
        Device.Keyboard.Hidden += OnKeyboardHidden;

        CurrentAIMessage = null;
        // The ??= assignment keeps a second typing loop from starting, and the field keeps a
        // reference to the task.
        PreventGC ??= KeepTyping();

        Nav.Navigating.FullEvent += StopCurrentActivities;
        MessageScroller.UserScrolledVertically.Handle(UserScrolled);

        Input.EnqueueGuide(new Item
        {
            Key = "Chat-Input",
            Text = "Type or record your reply.",
            HasAudio = true
        });

        await this.WhenShownOrPageRevisited(() => LockSending = false);
    }

    public void StopCurrentActivities(NavigationEventArgs args)
    {
        AudioContext.Stop();
        // Stopping the recording is started here but not awaited.
        if (Recorder.IsRecording) Recorder.StopRecording().ConfigureAwait(false);
    }

    void UserScrolled()
    {
        // Records the time only when the user is more than 30 px above the bottom. TryScrollDown
        // then holds off for three seconds.
        if (MessageScroller.ScrollY < MaxPossibleScroll() - 30) LastUserScrolled = DateTime.UtcNow;
    }

    /// <summary>
    /// Detaches the device keyboard and navigation handlers so they no longer call into this
    /// disposed module.
    /// </summary>
    public override void Dispose()
    {
        Nav.Navigating.FullEvent -= StopCurrentActivities;
        Device.Keyboard.Shown -= OnKeyboardShown;
        Device.Keyboard.Hidden -= OnKeyboardHidden;
        MessageScroller.UserScrolledVertically.ClearHandlers();
        MessageScroller.ScrollEnded.ClearHandlers();

        base.Dispose();
    }

    async void SetUserIsTalking(bool talk)
    {
        await InputTextChanged();
        Analytics.Record(ChatBotScope, "VoiceSent");
    }

    void SetInputText(string text)
    {
        Input.Text += text;
    }

    /// <summary>
    /// A BuyProConversation is never limited. Otherwise, the sum of all daily counts must stay
    /// below AllowedMessages. For example, with 15 allowed, a sum of 15 returns false.
    /// </summary>
    protected virtual bool UserHasRemainingMessages
    {
        get
        {
            if (Conversation is BuyProConversation) return true;

            var sum = UserSession.Current.DailyChatMessages.Sum(x => x.Value);

            return sum < AllowedMessages;
        }
    }

    /// <summary>
    /// The counter is raised before the quota check, so the message that reaches the limit is
    /// counted and answered with the warning. For example, a basic user at 14 goes to 15, and 15
    /// &lt; 15 fails.
    /// </summary>
    protected override async Task SendTapped()
    {
        if (LockSending) return;
        await Task.Delay(200);

        LastUserScrolled = null;
        var message = Input.Text?.Trim();
        if (message.None()) return;

        Input.Text = "";
        await InputTextChanged();

        StopLexi();
        await Recorder.StopRecording();

        await AddMessage(message, me: true);
        // An empty "…" bubble becomes the current message, so the typed reply fills it instead of
        // opening a new one.
        var AIMessage = await AddMessage();
        CurrentAIMessage = AIMessage;

        if (Conversation is not BuyProConversation)
            UserSession.Current.DailyChatMessages.Today++;

        if (UserHasRemainingMessages)
        {
            Conversation.Add("user", message);
            Analytics.Record(ChatBotScope, "TextSent");
            // Runs off the UI thread. When offline, a warning is typed in place of a reply.
            Thread.Pool.Run(async () =>
            {
                if (await Session.IsOffline()) { WarnOffline(); return; }

                await FetchMessage();
            }).RunInParallel();
        }
        else await WarnExceededLimitRate();
    }

    void WarnOffline() => TypeLine("ops! It looks like you're currently offline. Please check your internet connection and try again.");

    /// <summary>
    /// Locks sending and types a random limit notice, a random upgrade pitch and a closing line.
    /// Only after typing finishes does it add the See Options button, so the button appears below
    /// the text.
    /// </summary>
    async Task WarnExceededLimitRate()
    {
        LockSending = true;
        this.TypeLine(new[]
        {
            "You have used your free 20 messages.",
            "The 20 free messages you had are now used.",
            "Your 20 free messages are all used.",
            "You have used up all of your 20 free messages.",
            "The 20 free messages you had are finished."
        }.PickRandom());

        Analytics.Record(ChatBotScope, "Reached_20_Chat");

        this.TypeLine(new[]
        {
            "Upgrade to Pro and experience my full range of features! 😇",
            "Get the most out of AI chat by becoming a Pro user.",
            "To chat more, you should upgrade to Pro. 😊",
            "Unlock my AI power. Upgrade, so I can help you more.",
            "Upgrade to Pro to unlock the full power of AI learning.",
            "I'd love to help you learn more. Upgrade to Pro, so I can.",
            "I can help you learn faster. But you should go Pro.",
            "If you want to get more out of every minute of SolveRio with my AI power, go Pro.",
            "Please upgrade to Pro to unlock my advanced AI help."
        }.PickRandom());

        this.TypeLine("It's an amazing way to perfect your English.");

        while (!IsLexiFinishedTyping()) await Task.Delay(100);

        var center = await Messages.Add(new Center(), awaitNative: false);
        var txt = new TertiaryButton().Text("See Options").Margin(bottom: 90).Lg().On(x => x.Tapped, TapSeeOptions);
        await center.Add(txt, awaitNative: false);
    }

    /// <summary>
    /// Opens the purchase flow for AI chat and then forces the definition pop-up to close.
    /// </summary>
    protected virtual async Task TapSeeOptions()
    {
        await Dialogs.Current.ShowWaiting(true);
        await Feature.AiChat.Buy();
        ViewModel.The<DefinitionPopUp>().ForceClose.Set(true);
    }

    /// <summary>
    /// A null response only shows a toast. Otherwise an optional English tip is shown first, then
    /// the reply text is queued for typing.
    /// </summary>
    protected virtual async Task FetchMessage()
    {
        var response = await Conversation.FetchMessage(false);

        if (response == null)
            await Dialogs.Current.Toast("Server connection failed… 🙁");
        else
        {
            if (response.EnglishTip.HasValue())
            {
                var bulb = new ImageView()
                     .Path("Images/Icons/bulb.png")
                     .Height(40)
                     .Alignment(Alignment.Middle)
                     .Margin(10, 0);

                var tip = new Regular { Text = response.EnglishTip, TextColor = SolveRioColors.Violet }
                    .TextAlignment(Alignment.Middle).Margin(20, 30, top: 0)
                    .Opacity(0);

                // The tip goes before the last child, usually the placeholder reply bubble, so it
                // appears above the reply.
                var last = Messages.CurrentChildren.LastOrDefault();
                if (last == null) await Messages.AddRange(new View[] { bulb, tip });
                else
                {
                    await Messages.AddBefore(last, bulb);
                    await Messages.AddBefore(last, tip);
                }

                // The tip starts transparent and fades in over three seconds once its anchor is
                // shown.
                await (last ?? Messages).WhenShown(() => tip.Animate(3.Seconds(), v => v.Opacity(1)));

                if (CanShowFace()) Lexi.Visible(true).Animate(v => v.Y((last?.ActualY ?? 0) + (Padding.Top() - 5).LimitMin(0))).RunInParallel();

                ScrollDown();
            }

            if (response.Response.HasValue()) Type(response.Response);
        }
    }

    /// <summary>
    /// Returns the message content view, or null for user text containing the internal prompt
    /// phrase; in that case nothing is added.
    /// </summary>
    protected virtual async Task<ChatMessage> AddMessage(string text = "…", bool me = false, bool isVoice = false, bool translatable = true) // Returns the message text content
    {
        text = text.TrimOrEmpty();

        // Only AI text has its surrounding quotes removed.
        if (text.StartsWith("\"") && text.EndsWith("\"") && !me)
            text = text.Trim('"').Trim();

        if (text.ToLower().Contains("ask a single brief question using ") & me) return null;

        View chatRow;
        ChatMessage txt;

        if (me)
        {
            txt = new UserChatMessage(text, Word);
            chatRow = new UserChatRow(txt);

            await UserAvatar.IgnoredAsync(false);

            // Keeps the avatar's X at the row's right edge, including its right margin, as the
            // row's layout changes.
            UserAvatar.X.BindTo(chatRow.X, chatRow.Width, chatRow.Margin.Right, (cx, cw, cmr) => cx + cw + cmr);
            LastUserMessage = chatRow;
        }
        else
        {
            txt = new LexiChatMessage(text, Word);

            // Each AI bubble is a stack holding the chat row, its translate box and an initially
            // hidden translate icon.
            var stack = new Stack();
            await stack.Add(new LexiChatRow(txt), awaitNative: false);

            chatRow = LastLexiMessage = stack;

            if (translatable)
            {
                // The box is aligned under the bubble using the bubble parent's margin and X
                // position.
                LastTranslateBox = await stack.Add(new TranslateBox().Margin(top: 0, right: txt.Parent.Margin.Right(), bottom: 10, left: txt.Parent.ActualX), awaitNative: false);
                await stack.Add(new TranslateIcon { ButtonTapped = () => TranslateButtonTapped().GetAwaiter() }.Margin(top: -5, bottom: 20).Hide(), awaitNative: false);
            }
        }

        await Messages.Add(chatRow, awaitNative: false);

        if (me)
        {
            Learning?.LookedUp();

            UserAvatar.Visible(true).Animate(v => v.Y(chatRow.ActualY.LimitMin(0))).RunInParallel();
        }
        else
        {
            if (CanShowFace()) Lexi.Visible(true).Animate(v => v.Y(chatRow.ActualY + (Padding.Top() - 5).LimitMin(0))).RunInParallel();
        }
        ScrollDown();
        return txt;
    }

    protected virtual bool CanShowFace() => true;

    float UnscrolledSpace => Messages.ActualHeight - (MessageScroller.ActualHeight + MessageScroller.ScrollY);

    float LastMessageSpace
    {
        get { return Messages.AllChildren.LastOrDefault()?.ActualHeight ?? 0 + Messages.Padding.Bottom.CurrentValue; }
    }

    public async Task TranslateButtonTapped()
    {
        await Lexi.Animate(v => v.Y(LastLexiMessage.ActualY + (Padding.Top() - 5).LimitMin(0)));

        if (LastUserMessage is not null)
            await UserAvatar.Animate(v => v.Y(LastUserMessage.ActualY.LimitMin(0)));

        Analytics.Record(ChatBotScope, "Translate");
    }

    /// <summary>
    /// Clamped at zero so a short message list never gives a negative target.
    /// </summary>
    float MaxPossibleScroll() => (Messages.ActualHeight - MessageScroller.ActualHeight).LimitMin(0);

    /// <summary>
    /// Tries twice, the second time 200 ms later, so height added by layout after the first attempt
    /// is still reached.
    /// </summary>
    protected async void ScrollDown()
    {
        TryScrollDown();
        await Task.Delay(200);
        TryScrollDown();
    }

    async void TryScrollDown()
    {
        if (IsDisposing) return;
        if (!MessageScroller.IsShown) return;

        // While LastUserScrolled is null this comparison is false, so scrolling proceeds.
        if (LastUserScrolled > DateTime.UtcNow.Subtract(3.Seconds())) return;

        var maxPossibleScroll = MaxPossibleScroll();
        // Skips when already within 10 px of the bottom.
        if (MessageScroller.ScrollY >= maxPossibleScroll - 10) return;

        MessageScroller.ScrollTo(maxPossibleScroll).RunInParallel();
    }

    void InputFocused()
    {
        if (Input.Focused) ScrollDown();
    }

    /// <summary>
    /// Shows the send button only when there is text, and the recorder only when there is none.
    /// </summary>
    protected virtual async Task InputTextChanged()
    {
        await SendButton.IgnoredAsync(Input.Text.IsEmpty());
        await Recorder.IgnoredAsync(Input.Text.HasValue());
        ResizeInputManually();
    }

    protected void ResizeInputManually()
    {
        // The text height is held between 30 and 120 before padding is added, so long input
        // scrolls inside the box. A 200 px text gives 120 plus padding.
        Input.Height(Input.CalculateTextHeight().LimitWithin(30, 120) + Input.Padding.Vertical());
    }

    protected virtual void OnKeyboardShown()
    {
        // Saves the position so OnKeyboardHidden can restore it.
        OriginScrollY = MessageScroller.ScrollY;
        ScrollDown();
    }

    protected virtual void OnKeyboardHidden()
    {
        // Posted to the UI thread because the keyboard event may arrive outside the UI dispatch.
        Thread.UI.Post(() => MessageScroller.ScrollTo(OriginScrollY));
    }

    protected async Task CreateTitle(Word word)
    {
        var topBox = await Messages.Add(new ChatWordTitle(word));
        // The definition hint is skipped for DiscussConversation.
        if (Conversation is not DiscussConversation) topBox.EnqueueGuide(new()
        {
            Key = "Chat-Title",
            Text = "Tap to view the word definition."
        });

        ScrollDown();
    }

    protected override async Task ShareTapped()
    {
        // Builds a transcript with "Me" for the user role and Party for others. Newlines become
        // "…" and repeated ellipses are collapsed, so each message fits on one line.
        var result = Conversation.ExchangedMessages.Select(x => (x.Role == "user" ? "Me" : Party) + ": " + x.Content.Replace("\n", "…").KeepReplacing("……", "…") + "\n").ToLinesString();

        await Thread.UI.Run(() => Device.Sharing.Share(result, "SolveRio Chat", "https://www.vocabchat.example/"));
    }

    protected virtual string Party => "Lexi";
}
