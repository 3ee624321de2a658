/*
 * Sets the feather icon as the background of an ImageView inside Row#Feedback, within a link
 * container on a MyAccount page; a match needs all three ancestors in that order.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:71", @"MyAccount .link Row#Feedback ImageView")]
    [CssBody("background-image: url(\"Images/Icons/black/feather.png\");")]
    class MyAccountLinkRowFeedbackImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The search skips the view itself and stops at the first Row whose Id equals
            // Feedback; a Row with any other Id is passed over, and reaching a null parent means
            // no match.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Row && view.Id == @"Feedback") break;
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
            view.Css.BackgroundImagePath = @"Images/Icons/black/feather.png";
            return Task.CompletedTask;
        }
    }
}
