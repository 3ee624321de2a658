/*
 * Applies the dark option background inside EarnHeartsOtherOptions when an enclosing Page is dark;
 * Matches finds that ancestor, then loops upward for a dark Page, and Apply sets the colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:22", "Page:dark EarnHeartsOtherOptions .option")]
    [CssBody("background-color: #232323;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOtherOptionsOptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHeartsOtherOptions>(view);
            if (view is null) return false;
            // Starting above EarnHeartsOtherOptions, the loop stops at the first Page in the dark
            // state or returns false at null.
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
