/*
 * Style rule for PrimaryButton inside a Page: height 42 with corner radius 21, top margin 7, width
 * 75 percent, and white text on a #AE24F6 background.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page PrimaryButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page PrimaryButton")]
    [CssBody(@"height: 42px; border-radius: 21px; margin-top: 7px; width: calc(""Content""); width: 75%; color: white; background-color: #AE24F6;")]
    class PagePrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Page ancestor is checked here.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(PrimaryButton)untypedView;
            view.Css.Height = (Length.LengthRequest)42;
            // The CssBody declares width twice, and the code keeps that order. The 75% assignment
            // on the next line therefore replaces this AutoStrategy value.
            view.Css.Width = (Length.LengthRequest)(Length.AutoStrategy)0;
            // 75.Percent() gives a relative length rather than a fixed pixel count.
            view.Css.Width = (Length.LengthRequest)75.Percent();
            view.Css.Margin.Top = (Length.LengthRequest)7;
            // A radius of 21 is half the 42 height, so the short ends are fully round.
            view.Css.BorderRadius = (BorderRadius)21;
            view.Css.TextColor = Colors.White;
            view.Css.BackgroundColor = (Color)"#AE24F6";
            return Task.CompletedTask;
        }
    }
}
