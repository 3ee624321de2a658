/*
 * Sets the Poppins Light font at normal weight on views that have an ancestor with id Header,
 * which itself has a BaseModal ancestor. Matches only walks up the tree, and Apply then writes the
 * font onto the view.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "BaseModal #Header .title")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class BaseModalHeaderTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup climbs from the ancestor that the step before it returned. This means
            // Header must be nested under the BaseModal, not beside it, and the first null rejects
            // the view.
            view = CssEngine.FindParentById(view, "Header");
            if (view is null) return false;
            view = CssEngine.FindParentByType<BaseModal>(view);
            if (view is null) return false;
            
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
