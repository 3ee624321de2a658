/*
 * Style rule that sets the font name of a view to the ZAWGYIONE.ttf font file.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:11", ".zawgyi-font")]
    [global::Zebble.Services.CssBodyAttribute("font-family: \"ZAWGYIONE.ttf\";")]
    internal class ZawgyiFontCssRule : Zebble.Services.CssRule
    {
        
        /// <summary>
        /// Returns true for every view it is given.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View view)
        {
            // No cast is made, so this works on any View through its Css.Font.
            view.Css.Font.Name = "ZAWGYIONE.ttf";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
