/*
 * Rule matching CancelLink views under a Page whose pseudo state includes dark. It declares no
 * Apply.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark CancelLink"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark CancelLink")]
    [CssBody(@"color: #3A1251;")]
    class PageDarkCancelLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The walk starts at the parent, so the view itself never counts as the dark Page.
            view = view.parent;
            // The loop climbs until it finds a Page with dark as a whole word in PseudoCssState,
            // or until it passes the root.
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
            if (view is null)
                return false;
            return true;
        }
    }
}
