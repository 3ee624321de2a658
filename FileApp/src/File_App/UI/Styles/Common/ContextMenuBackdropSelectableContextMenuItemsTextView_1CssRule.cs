/*
 * Gives TextView elements the Poppins Light font at normal weight when they sit inside an
 * items-class element within a SelectableContextMenu within a ContextMenuBackdrop. Matches climbs
 * the ancestors from inner to outer, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Modules;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "ContextMenuBackdrop SelectableContextMenu .items TextView")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class ContextMenuBackdropSelectableContextMenuItemsTextView_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search order is items, then SelectableContextMenu, then ContextMenuBackdrop.
            // Each climb starts from the ancestor found before it, and any null ends the match
            // with false.
            view = CssEngine.FindParentByCssClass(view, "items");
            if (view is null) return false;
            view = CssEngine.FindParentByType<SelectableContextMenu>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws for any view that is not a TextView, so only TextView instances may
            // reach Apply.
            var view = (TextView)untypedView;

            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
