/*
 * Sets the dark heart icon on views under EarnHearts when a Page above EarnHearts has the dark
 * pseudo-state; Matches combines one ancestor search with a manual loop, and Apply sets the image
 * path.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", "Page:dark EarnHearts #HeartIcon")]
    [CssBody("background: url(\"Images/Icons/heart-dark.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsHeartIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // Both conditions must hold on the same view; the dark check is case-sensitive and
                // whole-word.
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundImagePath = "Images/Icons/heart-dark.png";

            return Task.CompletedTask;
        }
    }
}
