/*
 * Dims disabled options inside EarnHeartsOtherOptions in dark mode; Matches tests the view's own
 * option class and disable pseudo-state before walking to EarnHeartsOtherOptions and dark-mode,
 * and Apply sets a darker background with reduced opacity.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("", ".dark-mode EarnHeartsOtherOptions .option:disable")]
    [CssBody("background-color: #333333; opacity: 0.4;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOtherOptionsOptionDisableCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!HasClass(view, "option")) return false;
            if (!view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) return false;
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundColor = "#333333";
                    // 0.4f is the CSS opacity 0.4 as a float, so the option stays visible at 40%.
                    view.Css.Opacity = 0.4f;

            return Task.CompletedTask;
        }
    }
}
