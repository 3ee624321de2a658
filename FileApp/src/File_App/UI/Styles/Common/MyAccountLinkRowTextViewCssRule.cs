/*
 * Sets a 34 height on a TextView nested as MyAccount, link, Row, the same height given to the
 * ImageViews in those rows; its width, font size and alignment come from
 * MyAccountLinkRowTextView_1CssRule, which shares this selector.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .link Row TextView")]
    [CssBody("height: 34px;")]
    class MyAccountLinkRowTextViewCssRule : CssRule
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
            // Throws InvalidCastException for any view other than a TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.Height = 34;
            return Task.CompletedTask;
        }
    }
}
