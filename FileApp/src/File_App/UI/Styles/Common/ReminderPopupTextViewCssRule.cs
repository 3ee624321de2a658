/*
 * Gives TextView elements that have a ReminderPopup ancestor the Poppins Medium font at normal
 * weight. Matches needs only that one ancestor, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "ReminderPopup TextView")]
    [CssBody("font-family: \"Poppins-Medium.otf#Poppins\"; font-weight: normal;")]
    class ReminderPopupTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A null result means the view is not inside a ReminderPopup, so the rule does not
            // apply.
            view = CssEngine.FindParentByType<ReminderPopup>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws if the view is not a TextView, so only TextView instances may be
            // passed in.
            var view = (TextView)untypedView;

            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
