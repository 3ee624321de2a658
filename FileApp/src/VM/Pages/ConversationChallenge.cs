/*
 * Full-screen challenge page for one conversation, optionally tied to a chosen answer.
 */
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ConversationChallenge : FullScreen, IBannerEnabled
    {
        public readonly Bindable<Conversation> Conversation = new Bindable<Conversation>();
        public readonly Bindable<Conversation.Answer> Answer = new Bindable<Conversation.Answer>();

        public static Task Launch(Conversation conversation, Conversation.Answer answer = null)
        {
            return Mvvm.ViewModel.Forward<ConversationChallenge>(x =>
            {
                x.Answer.Set(answer);
                x.Conversation.Set(conversation);
            });

        }

        /// <summary>
        /// With an answer set, the banner exit returns to the conversation's answers page; with
        /// none, it opens the lessons of the conversation's context.
        /// </summary>
        public Task BannerExitTapped()
        {
            if (Answer.Value != null) return ContextAnswers.Launch(Conversation);
            return ContextLessons.Launch(Conversation.Get(x => x.Context));
        }
    }
}
