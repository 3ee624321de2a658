/*
 * Style rule for CancelLink views under a dark-mode ancestor. It overrides only Matches and
 * declares no Apply of its own.
 */
namespace File_App.UI.Styles.Common
{
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode CancelLink"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode CancelLink")]
    [CssBody(@"color: #3A1251;")]
    class DarkModeCancelLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A match needs an ancestor carrying the dark-mode CSS class. A null result means none
            // was found, and the view is rejected.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }
    }
}
