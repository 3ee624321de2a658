/*
 * Full-screen page that shows the answers to one conversation question, with scope and answers
 * derived from the bound question. Launch sets the question and clears the leave flag. Leaving
 * sets the flag and records the user's native language. The banner exit opens the lessons of the
 * question's context.
 */
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ContextAnswers : FullScreen, IBannerEnabled
    {
        readonly AnalyticsScope Navigation;

        public readonly Bindable<Conversation> Question;
        public Bindable<Context> Scope => Question.Get(x => x.Context);
        public BindableCollection<Conversation.Answer> Answers => Question.Get<Conversation, Conversation.Answer>(x => x.Answers);
        Language LastTrnaslationLanguage;
        /// <summary>
        /// Compares with the language captured in LeaveStarted, so it is true once the user's
        /// native language differs from the one seen when the page was last left.
        /// </summary>
        public Bindable<bool> LanguageChanged => LastTrnaslationLanguage != UserSession.Current.NativeLanguage;
        public Bindable<bool> Leave;

        public static Task Launch(Conversation question)
        {
            return Mvvm.ViewModel.Forward<ContextAnswers>(x =>
            {
                x.Question.Set(question);
                x.Leave.Set(false);
            });
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
            LastTrnaslationLanguage = UserSession.Current.NativeLanguage;
        }

        public Task BannerExitTapped()
        {
            Analytics.Record(Navigation, "exit");
            return ContextLessons.Launch(Question.Get(x => x.Context));
        }
    }
}
