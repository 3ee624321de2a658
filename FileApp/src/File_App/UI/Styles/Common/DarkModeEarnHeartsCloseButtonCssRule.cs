/*
 * Gives a view inside EarnHearts the white x icon when dark mode is on; Matches walks up the
 * ancestors and Apply sets the background image.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", ".dark-mode EarnHearts #CloseButton")]
    [CssBody("background: url(\"Images/Icons/white/x.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsCloseButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // Searching from the EarnHearts result keeps the selector order: dark-mode must sit
            // above EarnHearts, not merely above the view.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundImagePath = "Images/Icons/white/x.png";

            return Task.CompletedTask;
        }
    }
}
