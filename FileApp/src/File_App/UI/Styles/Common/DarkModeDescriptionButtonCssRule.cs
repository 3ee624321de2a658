/*
 * Style rule that gives #DescriptionButton the white help-handbook icon as its background image
 * when it sits under a dark-mode ancestor. Matches decides whether the rule applies, and Apply
 * sets the image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type ".dark-mode #DescriptionButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:49", @".dark-mode #DescriptionButton")]
    [CssBody(@"background-image: url(""Images/Icons/white/help-handbook.png"");")]
    class DarkModeDescriptionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the dark-mode ancestor is tested here, not the view's id. A null result from
            // the parent search rejects the view.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Same image path as the url in the CssBody.
            view.Css.BackgroundImagePath = @"Images/Icons/white/help-handbook.png";
            return Task.CompletedTask;
        }
    }
}
