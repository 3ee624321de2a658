/*
 * Opens a writing conversation in a chat view and builds shareable text, one line per exchanged
 * message.
 */
using System.Linq;
using System.Threading.Tasks;
using Olive; namespace UI.Modules;

class WritingChatModule : ChatModule<Domain.Chat.WritingConversation>
{
    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        EndMessage();
        await Messages.ClearChildren();
        // Shown messages are cleared before the conversation opens.
        await Conversation.Open();
    }

    protected virtual int ImageSize => 160;

    public string GetShareString()
    {
        // Newlines become ellipses so each message stays on one line, and runs collapse: "a\n\nb"
        // gives "a…b".
        return Conversation.ExchangedMessages.Select(x => (x.Role == "user" ? "Me" : Party) + ": " + x.Content.Replace("\n", "…").KeepReplacing("……", "…") + "\n").ToLinesString();
    }
}
