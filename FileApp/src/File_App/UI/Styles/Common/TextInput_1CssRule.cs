/*
 * Gives TextInput views the Poppins Medium font at normal weight. The selector is a bare type with
 * no ancestors, so Matches accepts every view it receives.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "TextInput")]
    [CssBody("font-family: \"Poppins-Medium.otf#Poppins\"; font-weight: normal;")]
    class TextInput_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws if the view is not a TextInput, so only TextInput instances may be
            // passed to Apply.
            var view = (TextInput)untypedView;

            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
