/*
 * Sets the Poppins Light font at normal weight on views under a ScrollView, inside an AlertDialog,
 * inside a PopUp. Matches climbs those ancestors from inner to outer, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "PopUp AlertDialog ScrollView #Message")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class PopUpAlertDialogScrollViewMessage_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup starts from the previous ancestor found, so the ScrollView must sit
            // below the AlertDialog. The Message id of the view itself is not checked here.
            view = CssEngine.FindParentByType<ScrollView>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<AlertDialog>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View view)
        {
            // Bold set to false corresponds to "font-weight: normal".
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
