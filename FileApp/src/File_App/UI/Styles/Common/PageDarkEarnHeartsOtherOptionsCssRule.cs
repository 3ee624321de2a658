/*
 * Greys text under EarnHearts when an enclosing Page is dark; Matches finds EarnHearts and then
 * loops upward for a Page whose pseudo-state contains dark, and Apply sets the text colour.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", "Page:dark EarnHearts #OtherOptions")]
    [CssBody("color: #737373;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOtherOptionsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // The loop ignores Pages without the dark state and returns false once it runs past
            // the root.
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
