/*
 * Applies the dark option background inside EarnHeartsOtherOptions when dark mode is on; Matches
 * finds an EarnHeartsOtherOptions ancestor and then a dark-mode one above it, and Apply sets the
 * colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:22", ".dark-mode EarnHeartsOtherOptions .option")]
    [CssBody("background-color: #232323;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOtherOptionsOptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Either search returning null rejects the view.
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundColor = "#232323";

            return Task.CompletedTask;
        }
    }
}
