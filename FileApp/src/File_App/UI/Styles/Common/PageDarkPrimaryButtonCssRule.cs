/*
 * Style rule that sets PrimaryButton text to #3A1251 when an ancestor Page carries the dark pseudo
 * state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark PrimaryButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark PrimaryButton")]
    [CssBody(@"color: #3A1251;")]
    class PageDarkPrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            // For example, in button → Stack → Page(dark), the loop skips Stack, stops at the Page
            // and Matches returns true. With no dark Page above, view ends as null and the result
            // is false.
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a PrimaryButton, and the cast throws for other types.
            var view = (View)(PrimaryButton)untypedView;
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
}
