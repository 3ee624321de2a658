using System.Threading.Tasks;
using Domain;

namespace VM.Pages
{
    /// <summary>
    /// A page that shows words for the user to decide on; WordKnowledgeStatus passes the user's
    /// decision on the shown word to it.
    /// </summary>
    interface IDecisionHostPage
    {
        Task ShouldLearnTapped(Word word);
        Task AlreadyKnewTapped(Word word);
        Task LearnNow(Word word);
        Task Continue(Word word);
    }

    /// <summary>
    /// A page under a context banner; tapping the banner's exit is passed to it.
    /// </summary>
    interface IBannerEnabled
    {
        Task BannerExitTapped();
    }
}
