namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Domain.Chat;
using Olive;

/// <summary>
/// Chat about one word. Lexi's starting message, when given, is typed first; the user's starting
/// message, when given, is then sent as if the user had typed it.
/// </summary>
class QuestionChatModule : ChatModule<DiscussConversation>
{
    readonly string LexiMessage, UserMessage;

    public QuestionChatModule(Learning learning, string lexiMessage, string userMessage)
    {
        Learning = learning;
        LexiMessage = lexiMessage;
        UserMessage = userMessage;
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        EndMessage();
        await Messages.ClearChildren();
        await CreateTitle(Word);
        await Conversation.Open(Word);

        if (LexiMessage.HasValue())
        {
            Conversation.Add(AIConversation.Lexi, LexiMessage);
            Type(LexiMessage);
        }

        if (UserMessage.HasValue()) SendUserMessage().RunInParallel();
    }

    /// <summary>
    /// Waits for Lexi to finish typing, since sending cuts off a reply still being typed.
    /// </summary>
    async Task SendUserMessage()
    {
        await AwaitLexiTyping();
        Input.Text = UserMessage;
        await SendTapped();
    }

    /// <summary>
    /// Newlines become "…" and runs collapse, so each message is one line, e.g. "a\n\nb" gives
    /// "Me: a…b".
    /// </summary>
    public string GetShareString() => Conversation.ExchangedMessages.Select(x => (x.Role == "user" ? "Me" : Party) + ": " +
        x.Content.Replace("\n", "…").KeepReplacing("……", "…") + "\n").ToLinesString();
}
