/*
 * Applies the Poppins Medium font at normal weight. The selector has no ancestor part, so Matches
 * accepts every view it receives.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", ".font-regular")]
    [CssBody("font-family: \"Poppins-Medium.otf#Poppins\"; font-weight: normal;")]
    class FontRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            
            // The font-regular class in the selector is not tested here, so this returns true for
            // any view passed in.
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
