/*
 * Paints option views under EarnHearts a dark grey background in dark mode: Matches needs an
 * EarnHearts ancestor with a dark-mode ancestor above it, and Apply sets the colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", ".dark-mode EarnHearts .option")]
    [CssBody("background-color: #232323;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    // The hex value is copied unchanged from the CssBody declaration above.
                    view.Css.BackgroundColor = "#232323";

            return Task.CompletedTask;
        }
    }
}
