/*
 * Sets a 12 font size on a Header view anywhere below a MyAccount page; Matches checks only the
 * MyAccount ancestor.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:65", @"MyAccount Header")]
    [CssBody("font-size: 12px;")]
    class MyAccountHeaderCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Header is resolved from the global namespace, and the cast throws
            // InvalidCastException for any view of another type.
            var view = (global::Header)untypedView;
            view.Css.Font.Size = 12f;
            return Task.CompletedTask;
        }
    }
}
