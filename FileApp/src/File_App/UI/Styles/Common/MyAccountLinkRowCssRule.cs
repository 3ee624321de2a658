/*
 * Sizes a Row inside a link container on a MyAccount page to fit its content. Matches first finds
 * the link ancestor and then searches upward from it for MyAccount.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount .link Row")]
    [CssBody("width: calc(\"Content\");")]
    class MyAccountLinkRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByCssClass(view, "link");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Throws InvalidCastException if a view other than a Row reaches this rule.
            var view = (Zebble.Row)untypedView;
            view.Css.Width = Length.AutoStrategy.Content;
            return Task.CompletedTask;
        }
    }
}
