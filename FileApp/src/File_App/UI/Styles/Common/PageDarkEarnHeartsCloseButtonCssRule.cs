/*
 * Gives the EarnHearts close button the white x icon when an enclosing Page is in the dark
 * pseudo-state; Matches finds EarnHearts, then loops upward for a dark Page, and Apply sets the
 * image.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", "Page:dark EarnHearts #CloseButton")]
    [CssBody("background: url(\"Images/Icons/white/x.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsCloseButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // The walk starts above EarnHearts and skips Pages without the dark state, stopping at
            // the first dark one or at null.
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
                    view.Css.BackgroundImagePath = "Images/Icons/white/x.png";

            return Task.CompletedTask;
        }
    }
}
