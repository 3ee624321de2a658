/*
 * Pop-up view model for a titled web address: Launch fills Title and Url, then shows the pop-up
 * with a cross-fade, and TapClose hides it with result true.
 */
using Zebble;
using System.Threading.Tasks;
using Olive;

namespace VM.Pages
{
    class EmbeddedBrowserPopUp : PopUpScreen<EmbeddedBrowserPopUp>
    {
        public readonly Bindable<string> Title = new();
        public readonly Bindable<string> Url = new();

        public static Task Launch(string title, string url)
           => ShowPopUpWithResult(x =>
            {
                x.Title.Set(title);
                x.Url.Set(url);
            }, PageTransition.CrossFade);

        protected override void LeaveStarted()
        {
            // Url is cleared before the base leave handling runs, so the bound address is null
            // while the pop-up leaves.
            Url.Set(null);
            base.LeaveStarted();
        }

        public Task TapClose() => HidePopUpWithResult(true);
    }
}
