/*
 * Applies the Poppins Light font at normal weight to TextView elements that have an ancestor
 * carrying the empty-template-container class.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", ".empty-template-container TextView")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class EmptyTemplateContainerTextView_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // One upward lookup decides the match, and a null result means no such ancestor
            // exists, so the rule does not apply.
            view = CssEngine.FindParentByCssClass(view, "empty-template-container");
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws if the view is not a TextView, so callers must pass only TextView
            // instances.
            var view = (TextView)untypedView;

            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
