/*
 * Paints option views under EarnHearts a dark grey background when an enclosing Page is dark;
 * Matches finds EarnHearts and then loops upward for a dark Page, and Apply sets the colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", "Page:dark EarnHearts .option")]
    [CssBody("background-color: #232323;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // Starting at the EarnHearts parent means the Page must lie strictly above EarnHearts;
            // reaching null returns false.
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
                    view.Css.BackgroundColor = "#232323";

            return Task.CompletedTask;
        }
    }
}
