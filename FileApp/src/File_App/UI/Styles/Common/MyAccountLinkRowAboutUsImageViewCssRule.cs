/*
 * Sets the info icon as the background of an ImageView inside Row#AboutUs, inside a link container
 * on a MyAccount page; Matches finds each ancestor in turn.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .link Row#AboutUs ImageView")]
    [CssBody("background-image: url(\"Images/Icons/black/info.png\");")]
    class MyAccountLinkRowAboutUsImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Starts at the parent, so the view itself is never taken as the row, and climbs until
            // a Row whose Id is exactly AboutUs, returning false once it runs past the root.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Row && view.Id == @"AboutUs") break;
                view = view.parent;
            }
            view = CssEngine.FindParentByCssClass(view, "link");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/black/info.png";
            return Task.CompletedTask;
        }
    }
}
