/*
 * Full-screen page that lists the conversations of one context, opened with that context and
 * optionally the conversation just finished. Launch resets the leave flag on every call. Arrival
 * records onboarding and navigation analytics. Leaving sets the flag and captures the native
 * language that LanguageChanged later compares against.
 */
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ContextLessons : FullScreen
    {
        readonly AnalyticsScope Onboarding, Navigation;
        public readonly Bindable<Context> Scope;
        public readonly Bindable<bool> Leave;
        public readonly Bindable<Conversation> LastFinishedConversation;

        public BindableCollection<Conversation> Conversations => Scope.Get<Context, Conversation>(x => x.Conversations);
        Language LastTrnaslationLanguage;
        public Bindable<bool> LanguageChanged => LastTrnaslationLanguage != UserSession.Current.NativeLanguage;

        public static Task Launch(Context scope, Conversation finishedConversation = null)
        {
            return Mvvm.ViewModel.Forward<ContextLessons>(x =>
            {
                x.Scope.Set(scope);
                x.LastFinishedConversation.Set(finishedConversation);
                x.Leave.Set(false);
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(Onboarding, "enter");
            // The scope name is recorded as null when no scope is set.
            Analytics.Record(Navigation, "open", new { scope = Scope.Value?.Name });
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
            LastTrnaslationLanguage = UserSession.Current.NativeLanguage;
        }

        public Task TapBack()
        {
            Analytics.Record(Navigation, "back");

            // Back returns to the scenarios map when this page was reached from it, and to Home
            // otherwise, both with a slide-back transition.
            if (this.IsFrom<ScenariosMap>()) return ScenariosMap.Launch(PageTransition.SlideBack);

            return Home.Launch(PageTransition.SlideBack);
        }

        /// <summary>
        /// Counts the bound conversations of the current context.
        /// </summary>
        public int TotalLessons() => Conversations.Value.Count;
    }
}
