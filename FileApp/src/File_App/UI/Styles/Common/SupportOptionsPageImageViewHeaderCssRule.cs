/*
 * Sets a 100 height on the ImageView with Id Header inside a SupportOptionsPage. Unlike most rules
 * here, Matches checks the view itself before looking at its ancestors.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"SupportOptionsPage ImageView#Header")]
    [CssBody("height: 100px;")]
    class SupportOptionsPageImageViewHeaderCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Both the type and the Id must match, so a TextView with Id Header, or an ImageView
            // with another Id, is rejected before any ancestor search.
            if (!(view is Zebble.ImageView) || view.Id != @"Header") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.ImageView)untypedView;
            view.Css.Height = 100f;
            return Task.CompletedTask;
        }
    }
}
