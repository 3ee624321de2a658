/*
 * Gives hearts inside a disabled EarnHearts option the white disabled-heart icon when an enclosing
 * Page is dark; Matches runs two upward loops around one ancestor search, in selector order, and
 * Apply sets the image path.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:21", "Page:dark EarnHearts .option:disable .heart")]
    [CssBody("background-image: url(\"Images/Icons/white/disabled-heart.png\");")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOptionDisableHeartCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // First loop: from the parent up to the nearest view with the option class and disable
            // state; the view itself is excluded.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            // Second loop: from above EarnHearts up to a dark Page.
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
                    view.Css.BackgroundImagePath = "Images/Icons/white/disabled-heart.png";

            return Task.CompletedTask;
        }
    }
}
