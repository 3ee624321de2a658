/*
 * Style rule that makes #DescriptionButton inside a Page a 35 by 35 square with no padding and a
 * top margin of 9, and gives it the white help-handbook icon as background.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page #DescriptionButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:38", @"Page #DescriptionButton")]
    [CssBody(@"width: 35px; height: 35px; padding: 0; margin-top: 9px; background-image: url(""Images/Icons/white/help-handbook.png"");")]
    class PageDescriptionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Page ancestor is checked; the id part of the selector is not tested in this
            // method.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Height and width both get 35, giving a square.
            view.Css.Height = (Length.LengthRequest)35;
            view.Css.Width = (Length.LengthRequest)35;
            // Padding(all: 0) clears the padding on all four sides.
            view.Css.Padding(all: 0);
            // Only the top margin is set; the other sides are not assigned here.
            view.Css.Margin.Top = (Length.LengthRequest)9;
            view.Css.BackgroundImagePath = @"Images/Icons/white/help-handbook.png";
            return Task.CompletedTask;
        }
    }
}
