/*
 * Shows a one-time modal after the user's first word or lesson. Both entry points check and set
 * the same session flag, so whichever runs first blocks the other. The popup is shown after an
 * analytics record and a two-second delay.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using VM.Pages;
using Zebble.Mvvm;

namespace VM.Pages
{
    internal class FirstWordPopUp : ModalScreen
    {
        static readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<string> Title = new();

        public static async Task TryLaunchFromLessons()
        {
            if (UserSession.Current.ShowFirstLessonPopUp) return;

            // The flag is set before the delay, so a second call during the wait returns early.
            UserSession.Current.ShowFirstLessonPopUp = true;
            await TryLaunch("You've just learned your first lesson");
        }

        public static async Task Launch()
        {
            if (UserSession.Current.ShowFirstLessonPopUp) return;

            UserSession.Current.ShowFirstLessonPopUp = true;
            await TryLaunch("You've just learned your first word");
        }

        static async Task TryLaunch(string title)
        {
            Domain.Analytics.Record(OnboardingScope, "Launch", null);
            await Task.Delay(2.Seconds());
            await ShowPopUp<FirstWordPopUp>(x => x.Title.Set(title));
        }

        public Task TapClose() => HidePopUp();
    }
}
