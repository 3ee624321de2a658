/*
 * Sets the Poppins Light font at normal weight on views found inside a header-row element, inside
 * a user-detail element, inside a FriendProfile. Matches checks those three ancestors from inner
 * to outer, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "FriendProfile .user-detail .header-row .you-know")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class FriendProfileUserDetailHeaderRowYouKnow_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup climbs from the ancestor the last one returned, so the classes must be
            // nested in this exact order. The you-know class of the view itself is not tested
            // here.
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<FriendProfile>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View view)
        {
            // Bold set to false expresses "font-weight: normal".
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
