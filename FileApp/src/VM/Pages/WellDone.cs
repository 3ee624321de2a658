/*
 * Completion page whose Continue records analytics and opens the answers for the conversation held
 * by the current ConversationChallenge page.
 */
using System.Threading.Tasks;
using Domain;
using Olive;

namespace VM.Pages
{
    class WellDone : Zebble.Mvvm.FullScreen
    {
        readonly AnalyticsScope Navigation;

        public Task Continue()
        {
            Analytics.Record(Navigation, "section_finish");
            return ContextAnswers.Launch(Zebble.Mvvm.ViewModel.The<ConversationChallenge>().Conversation);
        }
    }
}
