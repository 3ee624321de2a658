/*
 * Draws a separator inside a link container on a MyAccount page as a vertical line that is 1 wide,
 * as tall as its container, filled with #D3D6E1, with 10 of margin on each side.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:71", @"MyAccount .link .separator")]
    [CssBody("height: calc(\"Container\"); width: 1px; margin: 0 10px; background-color: #D3D6E1;")]
    class MyAccountLinkSeparatorCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The separator class is not checked here; a match needs only a link ancestor that
            // itself sits inside MyAccount.
            view = CssEngine.FindParentByCssClass(view, "link");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = Length.AutoStrategy.Container;
            view.Css.Width = 1;
            view.Css.Margin(vertical: 0f, horizontal: 10f);
            view.Css.BackgroundColor = "#D3D6E1";
            return Task.CompletedTask;
        }
    }
}
