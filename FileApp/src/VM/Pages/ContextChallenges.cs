/*
 * Page model for the challenges of one scenario context, held in Scope. Back slides to Scenarios
 * when the page was reached from there, and otherwise goes to Home with no transition.
 */
namespace VM.Pages
{
    using static Domain.Scenarios;
    using Olive;
    using System.Threading.Tasks;
    using VM.Components;
    using Zebble;
    using Zebble.Mvvm;

    class ContextChallenges : FullScreen
    {
        public readonly Bindable<Context> Scope = new();

        public static Task Launch(Context scope)
        {
            return Forward<ContextChallenges>(x => x.Scope.Set(scope));
        }

        public Task TapBack()
        {
            if (this.IsFrom<Scenarios>()) return Scenarios.Launch(PageTransition.SlideBack);
            return Home.Launch(PageTransition.None);
        }
    }
}
