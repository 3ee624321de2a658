/*
 * Greys option descriptions inside an EarnHeartsOtherOptions option in dark mode; Matches chains
 * three ancestor searches, each starting from the previous result, and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:22", ".dark-mode EarnHeartsOtherOptions .option .option-description")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class DarkModeEarnHeartsOtherOptionsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This search does not check a disable state, so enabled and disabled options both
            // qualify.
            view = CssEngine.FindParentByCssClass(view, "option");
            if (view is null) return false;
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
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
