/*
 * Chat module for a general conversation: it clears shown messages and opens the conversation on
 * initialization, and exports the exchange as shareable text.
 */
using Domain;
using Domain.Chat;
using UI.Pages;

namespace UI.Modules
{
    class GeneralChatModule : ChatModule<GeneralConversation>
    {
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            EndMessage();
            await Messages.ClearChildren();
            await Conversation.Open();
        }

        protected virtual int ImageSize => 160;

        /// <summary>
        /// User lines are labelled "Me"; newline runs collapse into one ellipsis, so "a\n\nb"
        /// becomes "a…b".
        /// </summary>
        public string GetShareString() => Conversation.ExchangedMessages.Select(x => (x.Role == "user" ? "Me" : Party) + ": " +
            x.Content.Replace("\n", "…").KeepReplacing("……", "…") + "\n").ToLinesString();
    }
}
