using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's practice card: chatting about words, writing and speaking with Lexi.
    /// </summary>
    class PracticeComponent : ViewModel
    {
        public Task WordChatPageTapped() => WordChatPage.Launch();

        public Task WritingTapped() => Writing.Launch();

        public Task GeneralChatPageTapped() => GeneralChatPage.Launch();
    }
}
