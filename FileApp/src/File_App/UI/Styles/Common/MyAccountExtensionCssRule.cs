/*
 * Pads a view with the extension class under a MyAccount page by 15 on every side and gives it a
 * 10 bottom margin; Matches tests only the MyAccount ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount .extension")]
    [CssBody("padding: 15px; margin-bottom: 10px;")]
    class MyAccountExtensionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(all: 15f);
            // Only the bottom side is written; top, left and right margins are left untouched by
            // this rule.
            view.Css.Margin.Bottom = 10f;
            return Task.CompletedTask;
        }
    }
}
