/*
 * Makes an ImageView nested as MyAccount, link, Row 24 wide, with a 5 right margin and 0.75
 * opacity; the 34 height for the same selector is set in MyAccountLinkRowImageViewCssRule.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount .link Row ImageView")]
    [CssBody("width: 24px; margin-right: 5px; opacity: 0.75;")]
    class MyAccountLinkRowImageView_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each lookup starts from the ancestor found before it, so the Row must lie inside the
            // link container, which in turn must lie inside MyAccount.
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
            view.Css.Width = 24;
            view.Css.Margin.Right = 5f;
            view.Css.Opacity = 0.75f;
            return Task.CompletedTask;
        }
    }
}
