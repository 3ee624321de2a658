/*
 * Makes a view under a MyAccount page as wide as its container, with 12 top and 10 bottom padding
 * and none at the sides; Matches tests only the MyAccount ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount .MenuReg")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\");")]
    class MyAccountMenuRegCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = Length.AutoStrategy.Container;
            // The argument order follows the CSS shorthand "12px 0 10px 0", which is top, right,
            // bottom, left.
            view.Css.Padding(top: 12f, right: 0f, bottom: 10f, left: 0f);
            return Task.CompletedTask;
        }
    }
}
