/*
 * Sets the Poppins Light font at normal weight on views under an element with id DialogContent,
 * inside a Prompt, inside a PopUp. Matches climbs those ancestors from inner to outer, and Apply
 * writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "PopUp Prompt #DialogContent #Message")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class PopUpPromptDialogContentMessage_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup climbs from the ancestor found before it, and the first null rejects the
            // view. The view's own Message id is not tested here.
            view = CssEngine.FindParentById(view, "DialogContent");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Prompt>(view);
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
