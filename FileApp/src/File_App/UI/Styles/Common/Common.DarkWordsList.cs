/*
 * Dark-theme colors for WordsList. TextViews in #TopButtons get a background and text color, an
 * active one gets a different pair, and the #SearchInput in #FixedContainer gets a background.
 * Each selector has a dark-mode class form and a Page:dark form with the same Apply body. An
 * active TopButtons TextView matches both the plain and the :active rule, and both write the same
 * two properties, so the values that stay are those of whichever rule is applied last.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using System.Threading.Tasks;
    using global::UI.Pages;
    using Zebble;
    using Zebble.Services;
    
    [EscapeGCop("Auto-generated")]
    [CssBody("background-color: #191919; color: #595959;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", ".dark-mode WordsList #TopButtons TextView")]
    class DarkModeWordsListTopButtonsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The TopButtons ancestor is found first, then the WordsList above it, then the
            // dark-mode class above that; each step fails if its ancestor lies below the previous
            // one.
            if ((view = view.FindParentById(@"TopButtons")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Both properties come from one CSS body, so the class form and the Page:dark form
            // must keep the same color pair.
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = (Color)"#191919";
            view.Css.TextColor = (Color)"#595959";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background-color: #191919; color: #595959;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", "Page:dark WordsList #TopButtons TextView")]
    class PageDarkWordsListTopButtonsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentById(@"TopButtons")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
            // Starts above the WordsList and stops at the first Page holding dark; reaching the
            // root means no match.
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
            view.Css.BackgroundColor = (Color)"#191919";
            view.Css.TextColor = (Color)"#595959";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #8349A9; color: #FFFFFF;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", ".dark-mode WordsList #TopButtons TextView:active")]
    class DarkModeWordsListTopButtonsTextViewActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The pseudo-state is checked before any tree walk. A TextView whose state holds
            // active passes, while a view of another type, or one without active, returns false at
            // once. The type test also matches the cast in Apply.
            if (view is not TextView || !view.PseudoCssState.ContainsWholeWord(@"active", true)) return false;
            if ((view = view.FindParentById(@"TopButtons")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = (Color)"#8349A9";
            view.Css.TextColor = (Color)"#FFFFFF";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background: #8349A9; color: #FFFFFF;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", "Page:dark WordsList #TopButtons TextView:active")]
    class PageDarkWordsListTopButtonsTextViewActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same type and pseudo-state gate as the class form, before the WordsList and dark
            // Page searches.
            if (view is not TextView || !view.PseudoCssState.ContainsWholeWord(@"active", true)) return false;
            if ((view = view.FindParentById(@"TopButtons")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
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
            view.Css.BackgroundColor = (Color)"#8349A9";
            view.Css.TextColor = (Color)"#FFFFFF";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background-color: #333333;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", ".dark-mode WordsList #FixedContainer #SearchInput")]
    class DarkModeWordsListFixedContainerSearchInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentById(@"FixedContainer")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
            if ((view = view.FindParentByCssClass(@"dark-mode")) == default) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#333333";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssBody("background-color: #333333;")]
    [CssSelector("App.UI/Styles/Features/Definition.scss:20", "Page:dark WordsList #FixedContainer #SearchInput")]
    class PageDarkWordsListFixedContainerSearchInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if ((view = view.FindParentById(@"FixedContainer")) == default) return false;
            if ((view = view.FindParentByType<WordsList>()) == default) return false;
            // The dark Page must enclose the WordsList found above #FixedContainer; a dark Page
            // between the container and the WordsList is never reached, because the walk starts
            // above the WordsList.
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
            view.Css.BackgroundColor = (Color)"#333333";

            return Task.CompletedTask;
        }
    }

}
