/*
 * Dark-theme colors for WordListSummary: the #Graph background, the .button backgrounds, and the
 * text color of TextViews inside .button.unknownButton. As in the other style files, each selector
 * comes twice: once matched by a dark-mode class ancestor and once by an enclosing Page in the
 * dark pseudo-state. A compound class selector is checked with two HasClass calls on the same
 * view. For .uncertainButton that view is the styled view itself; for .unknownButton it is the
 * nearest ancestor with both classes. The usual upward search for the WordListSummary and the dark
 * switch follows.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using System.Threading.Tasks;
    using global::UI.Pages;
    using Zebble;
    using Zebble.Services;
    
    [EscapeGCop("Auto-generated")]
    [CssBody("background: #595959;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", ".dark-mode WordListSummary #Graph")]
    class DarkModeWordListSummaryGraphCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The WordListSummary must be found first and the dark-mode ancestor above it, so a
            // dark-mode class set on a view between the graph and the summary does not count.
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#595959";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #595959;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", "Page:dark WordListSummary #Graph")]
    class PageDarkWordListSummaryGraphCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            // The walk restarts at the summary's parent and ends at the first Page holding dark; a
            // Page without dark is passed over, not treated as a failure.
            for (view = view.parent; view != default; view = view.parent)
            {
                if (view is not Page) continue;
                if (view.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
            }

            if (view == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#595959";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", ".dark-mode WordListSummary .button")]
    class DarkModeWordListSummaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", "Page:dark WordListSummary .button")]
    class PageDarkWordListSummaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            for (view = view.parent; view != default; view = view.parent)
            {
                if (view is not Page) continue;
                if (view.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
            }

            if (view == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #191919;")]
    [CssSelector("", ".dark-mode WordListSummary .button.uncertainButton")]
    class DarkModeWordListSummaryButtonUncertainButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both classes must sit on the styled view itself. A view with button alone, or with
            // uncertainButton alone, fails here before any tree walk.
            if (!HasClass(view, @"button") || !HasClass(view, @"uncertainButton")) return false;
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #191919;")]
    [CssSelector("", "Page:dark WordListSummary .button.uncertainButton")]
    class PageDarkWordListSummaryButtonUncertainButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!HasClass(view, @"button") || !HasClass(view, @"uncertainButton")) return false;
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            for (view = view.parent; view != default; view = view.parent)
            {
                if (view is not Page) continue;
                if (view.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
            }

            if (view == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: #737373;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:2", ".dark-mode WordListSummary .button.unknownButton TextView")]
    class DarkModeWordListSummaryButtonUnknownButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Finds the nearest ancestor that carries both button and unknownButton. An ancestor
            // with only one class is passed over, so two separate ancestors, one per class, do not
            // satisfy the test.
            for (view = view.parent; view != default; view = view.parent)
            {
                if (HasClass(view, @"button") && HasClass(view, @"unknownButton")) break;
            }

            // Null means no ancestor up to the root carried both classes.
            if (view == default) return false;
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException for anything but a TextView, so this rule must
            // only reach TextViews.
            var view = (TextView)untypedView;
            view.Css.TextColor = (Color)"#737373";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: #737373;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:2", "Page:dark WordListSummary .button.unknownButton TextView")]
    class PageDarkWordListSummaryButtonUnknownButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            for (view = view.parent; view != default; view = view.parent)
            {
                if (HasClass(view, @"button") && HasClass(view, @"unknownButton")) break;
            }

            if (view == default) return false;
            if ((view = view.FindParentByType<WordListSummary>()) == default) return false;
            // The second loop starts from the WordListSummary's parent, so the dark Page must
            // enclose the summary, not merely the button.
            for (view = view.parent; view != default; view = view.parent)
            {
                if (view is not Page) continue;
                if (view.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
            }

            if (view == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.TextColor = (Color)"#737373";

            return Task.CompletedTask;
        }
    }

}
