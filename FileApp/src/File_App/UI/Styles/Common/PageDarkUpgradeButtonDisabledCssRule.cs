/*
 * Style rule that sets a #4E4F54 background on a disabled UpgradeButton inside a Page in the dark
 * pseudo state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark UpgradeButton:disabled"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:46", @"Page:dark UpgradeButton:disabled")]
    [CssBody(@"background: #4E4F54;")]
    class PageDarkUpgradeButtonDisabledCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both checks read PseudoCssState with whole-word matching: disabled on the button
            // itself, and later dark on the Page.
            if (!(view is UpgradeButton) || !view.PseudoCssState.ContainsWholeWord("disabled"))
                return false;
            // The view's own state does not count for the Page test, because the search begins
            // with its parent.
            view = view.parent;
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(UpgradeButton)untypedView;
            // Only the background color is set here; no other property is touched.
            view.Css.BackgroundColor = (Color)"#4E4F54";
            return Task.CompletedTask;
        }
    }
}
