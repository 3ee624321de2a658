/*
 * Sets the Poppins Light font at normal weight on views under a ScrollView, inside the nested
 * TimePicker.Dialog type, inside a PopUp. Matches climbs those ancestors in that order, and Apply
 * writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "PopUp TimePicker-Dialog ScrollView #Message")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class PopUpTimePickerDialogScrollViewMessage_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup starts from the ancestor found before it, and any null rejects the view.
            // The view's own Message id is not checked in this method.
            view = CssEngine.FindParentByType<ScrollView>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);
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
