/*
 * Sets a 40 height on an ImageView nested as MyAccount, then extension, then Row. Matches reads
 * the selector from right to left, starts each search at the ancestor the previous step found, and
 * returns false as soon as any step yields null.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:73", @"MyAccount .extension Row ImageView")]
    [CssBody("height: 40px;")]
    class MyAccountExtensionRowImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Row>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Throws InvalidCastException if the view is not an ImageView.
            var view = (Zebble.ImageView)untypedView;
            view.Css.Height = 40;
            return Task.CompletedTask;
        }
    }
}
