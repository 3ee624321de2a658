/*
 * Styles a TextView nested as MyAccount, link, Row: its width fits the content, its font size is
 * 12 and its text alignment is Middle. Its height is set by MyAccountLinkRowTextViewCssRule on the
 * same selector.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:69", @"MyAccount .link Row TextView")]
    [CssBody("width: calc(\"Content\"); font-size: 12px; vertical-align: middle;")]
    class MyAccountLinkRowTextView_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Row, then link class, then MyAccount: each search begins at the view found by the
            // step before, and a null at any step ends the match with false.
            view = CssEngine.FindParentByType<Zebble.Row>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "link");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 12f;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
}
