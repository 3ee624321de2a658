/*
 * Greys option descriptions inside an EarnHearts option in dark mode; Matches chains three
 * ancestor searches, each starting from the previous result, and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("", ".dark-mode EarnHearts .option .option-description")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Order mirrors the selector: option, then EarnHearts above it, then dark-mode above
            // that.
            view = CssEngine.FindParentByCssClass(view, "option");
            if (view is null) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.TextColor = "#737373";

            return Task.CompletedTask;
        }
    }
}
