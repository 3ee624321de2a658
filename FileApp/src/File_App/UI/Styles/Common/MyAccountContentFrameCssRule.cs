/*
 * Removes every margin from a ContentFrame inside a MyAccount page; Matches checks only for the
 * MyAccount ancestor, and Apply does the zeroing.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:63", @"MyAccount ContentFrame")]
    [CssBody("margin: 0;")]
    class MyAccountContentFrameCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException unless the matched view is a ContentFrame, so
            // this rule must only reach ContentFrame views.
            var view = (Zebble.ContentFrame)untypedView;
            view.Css.Margin(all: 0f);
            return Task.CompletedTask;
        }
    }
}
