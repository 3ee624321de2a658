/*
 * Sets the share icon as the background of an ImageView inside Row#InviteFriends, within a link
 * container on a MyAccount page. Matches fails if any of the three ancestors is missing.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:71", @"MyAccount .link Row#InviteFriends ImageView")]
    [CssBody("background-image: url(\"Images/Icons/black/share-2.png\");")]
    class MyAccountLinkRowInviteFriendsImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Begins at the parent and walks up to a Row with Id InviteFriends, returning false
            // once the parent chain ends without one.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Row && view.Id == @"InviteFriends") break;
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
            view.Css.BackgroundImagePath = @"Images/Icons/black/share-2.png";
            return Task.CompletedTask;
        }
    }
}
