/*
 * Dims disabled options inside EarnHearts in dark mode: Matches requires the view to carry the
 * option class and a disable pseudo-state, then an EarnHearts ancestor and a dark-mode one above
 * it; Apply sets a darker background and lowers opacity.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", ".dark-mode EarnHearts .option:disable")]
    [CssBody("background-color: #333333; opacity: 0.4;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOptionDisableCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!HasClass(view, "option")) return false;
            // Case-sensitive whole-word test, so a state of "Disable" does not match.
            if (!view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundColor = "#333333";
                    view.Css.Opacity = 0.4f;

            return Task.CompletedTask;
        }
    }
}
