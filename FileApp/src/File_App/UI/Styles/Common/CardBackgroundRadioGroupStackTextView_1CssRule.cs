/*
 * Gives TextView elements the Poppins Light font at normal weight when they sit in a Stack, inside
 * a radio-group element, inside a CardBackground. Matches climbs the tree from the innermost
 * ancestor outwards, and Apply then writes the font onto the matched view.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "CardBackground .radio-group Stack TextView")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class CardBackgroundRadioGroupStackTextView_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search runs from inner to outer. Each step climbs from the ancestor the previous
            // one returned, so the Stack must sit below the radio-group element, which must sit
            // below the CardBackground.
            view = CssEngine.FindParentByType<Stack>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "radio-group");
            if (view is null) return false;
            view = CssEngine.FindParentByType<CardBackground>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws if a view that is not a TextView reaches Apply, so only TextView
            // instances may be passed in.
            var view = (TextView)untypedView;

            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
