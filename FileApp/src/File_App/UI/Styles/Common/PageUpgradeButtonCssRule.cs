/*
 * Style rule for UpgradeButton inside a Page. It makes a button 32 high whose width comes from a
 * Length.AutoStrategy value, with size 12 font, horizontal padding of 8, a right margin of 7, a
 * top margin of 12, and centered white text on #32BDD2.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page UpgradeButton"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:38", @"Page UpgradeButton")]
    [CssBody(@"text-align: center; vertical-align: middle; border-radius: 16px; background: #32BDD2; color: white; width: calc(""Content""); height: 32px; padding: 0 8px; font-size: 12px; margin-right: 7px; margin-top: 12px;")]
    class PageUpgradeButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A Page anywhere above the view is enough; the UpgradeButton type is not checked
            // here.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects an UpgradeButton, and the cast throws for other types.
            var view = (View)(UpgradeButton)untypedView;
            view.Css.Height = (Length.LengthRequest)32;
            // Width is set through a Length.AutoStrategy value instead of a pixel count.
            view.Css.Width = (Length.LengthRequest)(Length.AutoStrategy)0;
            view.Css.Font.Size = 12;
            // This carries the CSS padding: 0 8px, which means 8 on left and right and 0 on top
            // and bottom.
            view.Css.Padding(vertical: 0, horizontal: 8);
            view.Css.Margin.Right = (Length.LengthRequest)7;
            view.Css.Margin.Top = (Length.LengthRequest)12;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            // A radius of 16 is half the 32 height, so the short ends are fully round.
            view.Css.BorderRadius = (BorderRadius)16;
            view.Css.BackgroundColor = (Color)"#32BDD2";
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}
