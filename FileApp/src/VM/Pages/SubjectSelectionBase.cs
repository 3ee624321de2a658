/*
 * Base for onboarding pages where the user picks favourite subjects; it starts loading the shared
 * picker as navigation starts, and subclasses define TapContinue.
 */
namespace VM.Pages
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    abstract class SubjectSelectionBase : OnboardingBase
    {
        public readonly PickFavorites PickFavorites = new();
        public abstract Task TapContinue();

        protected override void NavigationStarted()
        {
            base.NavigationStartedAsync();

            PickFavorites.EnsureLoaded().GetAwaiter();
        }
    }
}
