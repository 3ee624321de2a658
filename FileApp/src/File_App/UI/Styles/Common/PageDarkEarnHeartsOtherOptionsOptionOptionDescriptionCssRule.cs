/*
 * Greys option descriptions inside an EarnHeartsOtherOptions option when an enclosing Page is
 * dark; Matches finds an option ancestor, then EarnHeartsOtherOptions above it, then loops up for
 * a dark Page, and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:22", "Page:dark EarnHeartsOtherOptions .option .option-description")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOtherOptionsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Enabled and disabled options both qualify, since no disable state is checked.
            view = CssEngine.FindParentByCssClass(view, "option");
            if (view is null) return false;
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
            if (view is null) return false;
            // The loop begins above EarnHeartsOtherOptions and returns false at null.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.TextColor = "#737373";

            return Task.CompletedTask;
        }
    }
}
