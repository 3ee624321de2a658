/*
 * Style rule that turns #Description inside a Page into a 100 by 33 box with size 12 font,
 * centered text, corner radius 8, a #F59E24 background and white text, offset by a right margin of
 * 7 and a top margin of 12.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page #Description"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:38", @"Page #Description")]
    [CssBody(@"text-align: center; vertical-align: middle; border-radius: 8px; background: #F59E24; color: white; height: 33px; width: 100px; font-size: 12px; margin-right: 7px; margin-top: 12px;")]
    class PageDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A Page anywhere above the view satisfies the match.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)33;
            view.Css.Width = (Length.LengthRequest)100;
            // Font size 12 comes from font-size: 12px in the CssBody.
            view.Css.Font.Size = 12;
            view.Css.Margin.Right = (Length.LengthRequest)7;
            view.Css.Margin.Top = (Length.LengthRequest)12;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            // The cast turns the number 8 into a BorderRadius value.
            view.Css.BorderRadius = (BorderRadius)8;
            view.Css.BackgroundColor = (Color)"#F59E24";
            // Colors.White is a named constant rather than a hex string.
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}
