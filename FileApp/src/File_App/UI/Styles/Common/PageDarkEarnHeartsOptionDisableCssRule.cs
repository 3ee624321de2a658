/*
 * Dims disabled options inside EarnHearts when an enclosing Page is dark; Matches tests the view's
 * own option class and disable state, then finds EarnHearts and loops upward for a dark Page, and
 * Apply sets a darker background at reduced opacity.
 */
using System.Threading.Tasks;
using Olive;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", "Page:dark EarnHearts .option:disable")]
    [CssBody("background-color: #333333; opacity: 0.4;")]
    [EscapeGCop("Auto-generated")]
    internal class PageDarkEarnHeartsOptionDisableCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Own-view checks come first so most views fail without any ancestor walk.
            if (!HasClass(view, "option")) return false;
            if (!view.PseudoCssState.ContainsWholeWord("disable", caseSensitive: true)) return false;
            view = CssEngine.FindParentByType<EarnHearts>(view);
            if (view is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // Pages without the dark state are skipped.
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
                    view.Css.BackgroundColor = "#333333";
                    view.Css.Opacity = 0.4f;

            return Task.CompletedTask;
        }
    }
}
