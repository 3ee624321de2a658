/*
 * Sets a 34 height on an ImageView nested as MyAccount, link, Row.
 * MyAccountLinkRowImageView_1CssRule has the same selector and sets width, right margin and
 * opacity instead, so neither rule alone holds the full style for these images.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .link Row ImageView")]
    [CssBody("height: 34px;")]
    class MyAccountLinkRowImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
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
            var view = (Zebble.ImageView)untypedView;
            view.Css.Height = 34;
            return Task.CompletedTask;
        }
    }
}
