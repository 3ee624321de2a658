/*
 * Dark-theme style rules for Definition views, ContentFrame borders and Tooltip parts, each a
 * CssRule that pairs an ancestor test in Matches with a color change in Apply. Every selector
 * comes in two forms: one keyed on an ancestor carrying the dark-mode CSS class, and one keyed on
 * an enclosing Page whose pseudo-state holds dark. Either switch turns the style on. Matches reads
 * the selector right to left, and each lookup starts from the ancestor the previous one found,
 * which enforces the nesting order. No rule keeps state between calls.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using System.Threading.Tasks;
    using global::UI.Pages;
    using Zebble;
    using Zebble.Services;
    
    [EscapeGCop("Auto-generated")]
    [CssBody("color: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:23", ".dark-mode Definition #Body #ContinueWrapper TextView")]
    class DarkModeDefinitionBodyContinueWrapperTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup reassigns view to the ancestor it found, so the next search starts above
            // it. For .dark-mode > Definition > #Body > #ContinueWrapper > TextView all four steps
            // succeed. If #Body sat above the Definition instead, the Definition search from #Body
            // would look only higher up, fail, and return false.
            if ((view = view.FindParentById(@"ContinueWrapper")) == default) return false;
            if ((view = view.FindParentById(@"Body")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException for any view that is not a TextView, so this
            // rule must only be applied to TextViews.
            var view = (TextView)untypedView;
            view.Css.TextColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:23", "Page:dark Definition #Body #ContinueWrapper TextView")]
    class PageDarkDefinitionBodyContinueWrapperTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentById(@"ContinueWrapper")) == default) return false;
            if ((view = view.FindParentById(@"Body")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
            // Walks up from the Definition's parent, skipping views that are not Pages and Pages
            // without dark, and stops at the first Page whose pseudo-state holds dark. With
            // Page(dark) > Page > Definition, the inner Page is passed over and the outer one ends
            // the loop.
            for (view = view.parent; view != default; view = view.parent)
            {
                if (view is not Page) continue;
                if (view.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
            }

            // view is non-null here only if the loop broke on a dark Page; running past the root
            // leaves it null and the match fails.
            if (view == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.TextColor = (Color)"#191919";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: white;")]
    [CssSelector("", ".dark-mode Definition .title-stack #Title")]
    class DarkModeDefinitionTitleStackTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A title-stack class placed above the Definition does not count, because the
            // Definition is searched for from the title-stack upward.
            if ((view = view.FindParentByCssClass(@"title-stack")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = (Color)Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: white;")]
    [CssSelector("", "Page:dark Definition .title-stack #Title")]
    class PageDarkDefinitionTitleStackTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByCssClass(@"title-stack")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
            // The loop starts above the Definition, so the dark Page must enclose the Definition
            // itself.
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
            view.Css.TextColor = (Color)Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: white;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:2", ".dark-mode Definition .title-stack #SubTitle")]
    class DarkModeDefinitionTitleStackSubTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByCssClass(@"title-stack")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = (Color)Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("color: white;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:2", "Page:dark Definition .title-stack #SubTitle")]
    class PageDarkDefinitionTitleStackSubTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByCssClass(@"title-stack")) == default) return false;
            if ((view = view.FindParentByType<Definition>()) == default) return false;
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
            view.Css.TextColor = (Color)Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("border-color: transparent;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:26", ".dark-mode ContentFrame")]
    class DarkModeContentFrame_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // With no other ancestor parts in the selector, any dark-mode class anywhere above the
            // view is enough.
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Border.Color is set through the ContentFrame's Css, so the cast must succeed; any
            // other view type throws here.
            var view = (ContentFrame)untypedView;
            view.Css.Border.Color = (Color)Colors.Transparent;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("border-color: transparent;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:26", "Page:dark ContentFrame")]
    class PageDarkContentFrame_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The walk begins at the view's own parent, so the styled view's own pseudo-state is
            // never read.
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
            var view = (ContentFrame)untypedView;
            view.Css.Border.Color = (Color)Colors.Transparent;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background-color: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:27", ".dark-mode Tooltip .arrow")]
    class DarkModeTooltipArrowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Tooltip is found first and the dark-mode ancestor is searched for above it, so a
            // dark-mode class set inside the Tooltip does not count.
            if ((view = view.FindParentByType<Tooltip>()) == default) return false;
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
    [CssBody("background-color: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:27", ".dark-mode Tooltip .content")]
    class DarkModeTooltipContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByType<Tooltip>()) == default) return false;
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
    [CssBody("background-color: #191919;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:27", "Page:dark Tooltip .arrow")]
    class PageDarkTooltipArrowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentByType<Tooltip>()) == default) return false;
            // The search starts from the Tooltip's parent, so a dark Page must enclose the
            // Tooltip.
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

}
