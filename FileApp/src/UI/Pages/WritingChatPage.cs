/*
 * Hosts a writing practice chat whose share button shares the module's share string, with a title
 * and a link.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using UI.Modules;

namespace UI.Pages
{
    class WritingChatPage : NavBarPage
    {
        WritingChatModule CurrentChat;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            NavBar.Title = "Practice Writing";
            await NavBar.Right.Add(new ShareIcon().On(x => x.Tapped, ShareTapped));
            CurrentChat = new WritingChatModule();
            await Body.Add(CurrentChat);
        }

        protected async Task ShareTapped()
        {
            // Sharing is dispatched onto the UI thread.
            await Thread.UI.Run(() => Device.Sharing.Share(CurrentChat.GetShareString(), "SolveRio Chat", "https://www.vocabchat.example/"));
        }
    }
}
