/*
 * Applies the Poppins Light font at normal weight. The selector has no ancestor part, so Matches
 * accepts every view it is given.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "#Examples")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class ExamplesCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            
            // No condition is tested here, and the Examples id in the selector is not checked in
            // this method.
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
