/*
 * Style rule that puts the white help-handbook icon on #DescriptionButton when an ancestor Page is
 * in the dark pseudo state. Matches walks the parents by hand, and Apply sets the image path.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page:dark #DescriptionButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:49", @"Page:dark #DescriptionButton")]
    [CssBody(@"background-image: url(""Images/Icons/white/help-handbook.png"");")]
    class PageDarkDescriptionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            // A Page without the dark state does not stop the loop. The walk continues upward, so
            // an outer dark Page can still match.
            while (view != null && !((view is Page) && view.PseudoCssState.ContainsWholeWord("dark")))
                view = view.parent;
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
