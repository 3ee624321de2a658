/*
 * Styles menu text under a MyAccount page as 34 high and as wide as its container, with an 11 font
 * size, #333333 text colour and right alignment. Matches tests only the MyAccount ancestor, and
 * Apply writes through the base View's Css, so no cast is needed.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .MenuText")]
    [CssBody("font-size: 11px; color: #333333; height: 34px; width: calc(\"Container\"); text-align: right;")]
    class MyAccountMenuTextCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 34;
            view.Css.Width = Length.AutoStrategy.Container;
            view.Css.Font.Size = 11f;
            view.Css.TextColor = "#333333";
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }
}
