/*
 * Shows a chat with Lexi about upgrading, under an "Invest in your English" title, with one chat
 * module in the body.
 */
using System.Threading.Tasks;
using Zebble;
using UI.Modules;

namespace UI.Pages
{
    class SellChatPage : NavBarPage, ITemplate<VM.Pages.SellChatPage>, ITemplate
    {
        public readonly VM.Pages.SellChatPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SellChatPage>();

        SellChatModule CurrentChat;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            NavBar.Title = "Invest in your English";

            CurrentChat = new SellChatModule();
            await Body.Add(CurrentChat);
        }
    }

    /// <summary>
    /// Chat with Lexi on upgrading to Pro.
    /// </summary>
    class SellChatModule : ChatModule<Domain.Chat.BuyProConversation>
    {
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            // After base initialization, the module ends the current message and clears existing
            // messages, so the conversation begins from an empty list.
            EndMessage();
            await Messages.ClearChildren();
            await Conversation.Begin();
        }
    }
}
