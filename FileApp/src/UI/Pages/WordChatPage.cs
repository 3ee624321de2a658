/*
 * Hosts word practice chat. A chat module driven by the model's next-word selector fills the body.
 * A Next button in the nav bar, hidden per the model, records an analytics event and starts the
 * next word. While the page lives, it listens to the model's Leave flag and clears the chat
 * messages when the flag turns true; Dispose removes that handler.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using UI.Modules;

namespace UI.Pages
{
    class WordChatPage : NavBarPage, ITemplate<VM.Pages.WordChatPage>, ITemplate
    {
        static readonly AnalyticsScope ChatBotScope = new AnalyticsScope(nameof(WordChatPage));

        public readonly VM.Pages.WordChatPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.WordChatPage>();

        WordChatModule CurrentChat;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            NavBar.Title = "Let's Practice";
            CurrentChat = new WordChatModule(Model.SelectNextWord);
            var nextButton = new ChatNextButton().On(x => x.Tapped, NextWordTapped).Bind(nameof(Ignored), () => Model.NextButtonIgnored);
            await NavBar.Right.Add(nextButton);

            await Body.Add(CurrentChat);
            Model.Leave.Changed += ClearChat;
        }

        public override void Dispose()
        {
            Model.Leave.Changed -= ClearChat;
            base.Dispose();
        }

        void ClearChat()
        {
            // Changes of the flag back to false are ignored.
            if (!Model.Leave) return;
            // The clear is started but not awaited, because the change handler is synchronous.
            CurrentChat.Messages.ClearChildren().ConfigureAwait(false);
        }

        async Task NextWordTapped()
        {
            Analytics.Record(ChatBotScope, "VocabNxt");
            await CurrentChat.StartNextWord();
        }

        class ChatNextButton : PrimaryButton
        {
            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                this.Text("Next").Translate().Height(40).Width(66).BorderRadius(10).Padding(8).Margin(top: 6).TextAlignment(Alignment.Centre);
            }
        }
    }
}
