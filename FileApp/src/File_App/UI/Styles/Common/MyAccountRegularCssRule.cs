/*
 * Gives a Regular view under a MyAccount page the container width, with 12 top and 10 bottom
 * padding and none at the sides, the same values the MenuReg rule sets.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount Regular")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\");")]
    class MyAccountRegularCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Regular is resolved from the global namespace, and the cast throws
            // InvalidCastException if any other view type is passed in.
            var view = (global::Regular)untypedView;
            view.Css.Width = Length.AutoStrategy.Container;
            view.Css.Padding(top: 12f, right: 0f, bottom: 10f, left: 0f);
            return Task.CompletedTask;
        }
    }
}
