/*
 * Greys option descriptions inside an EarnHearts option when an enclosing Page is dark; Matches
 * finds an option ancestor, then EarnHearts above it, then loops up for a dark Page, and Apply
 * sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("", "Page:dark EarnHearts .option .option-description")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each step starts from the previous result, so the chain follows the selector order;
            // no disable state is required here.
            view = CssEngine.FindParentByCssClass(view, "option");
            if (view is null) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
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
