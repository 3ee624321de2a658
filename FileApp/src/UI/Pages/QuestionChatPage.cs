/*
 * Shows a discussion chat about one word, with back and share buttons in the nav bar. Each time
 * navigation starts, the page clears the body on the UI thread. It then builds a fresh question
 * chat module from the model's word and its two stored messages, and titles the page after the
 * word.
 */
using Domain;
using Zebble;
using UI.Modules;
using System.Threading.Tasks;

namespace UI.Pages
{
    class QuestionChatPage : NavBarPage, ITemplate<VM.Pages.QuestionChatPage>, ITemplate
    {
        public readonly VM.Pages.QuestionChatPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.QuestionChatPage>();

        QuestionChatModule CurrentQuestion;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            await NavBar.Right.Add(new ShareIcon().On(x => x.Tapped, ShareTapped));
        }

        protected override bool ShouldAddBack() => true;

        /// <summary>
        /// Back is handed to the view model instead of the default navigation.
        /// </summary>
        public override Task OnBackTapped() => Model.TapBack();

        protected override async Task OnNavigationStarted()
        {
            await base.OnNavigationStarted();

            await Thread.UI.Run(async () =>
            {
                await Body.ClearChildren();
                CurrentQuestion = new QuestionChatModule(Model.Word.Value.Learning(), (string)Model.LexiMessage, (string)Model.UserMessage);
                await Body.Add(CurrentQuestion);
            });

            NavBar.Title = "Discuss '" + Model.Word.Value.Text + "'";
        }

        protected Task ShareTapped() => Device.Sharing.Share(CurrentQuestion.GetShareString(), "SolveRio Chat", "https://www.vocabchat.example/");
    }
}
