/*
 * Applies the Poppins Light font at normal weight. The selector has no ancestor part, so Matches
 * accepts every view it receives.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", ".section-title")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class SectionTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            
            // The section-title class in the selector is not tested here, so this returns true for
            // any view passed in.
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
