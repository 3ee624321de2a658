/*
 * Applies the Poppins Light font at normal weight to views that have a Login ancestor, and Apply
 * writes the font onto the view.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "Login #CheckEmailSubtitle")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class LoginCheckEmailSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Login ancestor is checked here. The CheckEmailSubtitle id in the selector
            // is not tested in this method.
            view = CssEngine.FindParentByType<Login>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View view)
        {
            // Setting Bold to false is the counterpart of "font-weight: normal".
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
