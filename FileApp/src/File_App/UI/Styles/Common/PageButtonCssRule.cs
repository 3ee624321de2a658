/*
 * Style rule for Button views inside a Page: padding 10 on every side, corner radius 18 and
 * centered text.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page Button"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:44", @"Page Button")]
    [CssBody(@"padding: 10px; border-radius: 18px; text-align: center;")]
    class PageButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // FindParentByType looks for a Page among the view's ancestors. Null means the view is
            // not inside a page.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a Button, and another view type makes this cast throw.
            var view = (View)(Button)untypedView;
            // Padding(all: 10) sets top, right, bottom and left in one call.
            view.Css.Padding(all: 10);
            view.Css.BorderRadius = (BorderRadius)18;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
}
