/*
 * Rule matching CancelLink views placed anywhere under a Page. Only Matches is overridden, with no
 * Apply in this class.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page CancelLink"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:43", @"Page CancelLink")]
    [CssBody(@"color: #737373;")]
    class PageCancelLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any Page ancestor, however far up, is enough for a match.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }
    }
}
