/*
 * Hosts a general chat with a share button in the nav bar. On initialization the page records an
 * entry analytics event, sets its title and adds a nested chat module to the body. Before
 * rendering, it moves the page's audio recorder into that module and restyles it in one UI batch.
 * The nested module adds a clear icon before the input, which shows only while the input has text,
 * and it stops current activities before each send.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using UI.Modules;

namespace UI.Pages
{
    class GeneralChatPage : NavBarPage, ITemplate<VM.Pages.GeneralChatPage>, ITemplate
    {
        private static readonly AnalyticsScope ChatBotScope = new AnalyticsScope(nameof(GeneralChatPage));

        public readonly VM.Pages.GeneralChatPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.GeneralChatPage>();

        GeneralChatModule CurrentChat;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            Analytics.Record(ChatBotScope, "Entr");

            NavBar.Title = "Talk With Lexi";

            await NavBar.Right.Add(new ShareIcon().On(x => x.Tapped, ShareTapped));

            CurrentChat = new ChatModule();
            await Body.Add(CurrentChat);
        }

        protected Task ShareTapped() => Device.Sharing.Share(CurrentChat.GetShareString(), "SolveRio Chat", "https://www.vocabchat.example/");

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            // CurrentChat must already exist here, because the recorder is moved into it. The
            // recorder is used without a null check, so one must exist under the page.
            var recorder = FindDescendent<AudioRecorder>();

            await UIWorkBatch.Run(async () =>
            {
                await recorder.MoveTo(CurrentChat);
                recorder.Style.BackgroundImageAlignment = Alignment.Centre;
                recorder.Height(75).X(5).Width(Length.AutoStrategy.Content);
                recorder.FindDescendent<TextInput>()?.Width.Update();
            });
        }

        class ChatModule : GeneralChatModule
        {
            XIcon RemoveIcon = new XIcon().Ignored(true).Margin(all: 5).Sm();

            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                Input.Border(bottom: 0);
                RemoveIcon.On(x => x.Tapped, OnRemoveIconTapped);
                await Input.AddBefore(RemoveIcon);
                PlaceholderText.Set("");
                InputBackgroundColor.Set(SolveRioColors.Transparent);
            }

            async Task OnRemoveIconTapped()
            {
                // Pauses briefly before clearing, then runs the text-changed handler by hand so
                // the clear icon hides again.
                await Task.Delay(200);
                Input.Text = string.Empty;

                await InputTextChanged();
            }

            protected override async Task InputTextChanged()
            {
                await base.InputTextChanged();
                // The clear icon is hidden while the input is empty and shown once it has text.
                await RemoveIcon.IgnoredAsync(Input.Text.IsEmpty());
                Input.Font(15);
            }

            protected override async Task SendTapped()
            {
                StopCurrentActivities(new NavigationEventArgs());
                await base.SendTapped();
            }
        }
    }
}
