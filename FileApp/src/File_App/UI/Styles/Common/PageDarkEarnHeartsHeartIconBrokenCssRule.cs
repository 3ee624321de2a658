/*
 * Swaps the broken heart icon for its dark variant when an enclosing Page is dark; Matches checks
 * the view's own id and broken class, then EarnHearts, then a dark Page above it, and Apply sets
 * the image path.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:16", "Page:dark EarnHearts #HeartIcon.broken")]
    [CssBody("background: url(\"Images/Icons/out-of-heart-dark.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsHeartIconBrokenCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (view.Id != "HeartIcon") { return false; }
            if (!HasClass(view, "broken")) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // Nearer Pages that lack the dark state are passed over, so any dark Page higher up
            // still matches.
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
                    view.Css.BackgroundImagePath = "Images/Icons/out-of-heart-dark.png";

            return Task.CompletedTask;
        }
    }
}
