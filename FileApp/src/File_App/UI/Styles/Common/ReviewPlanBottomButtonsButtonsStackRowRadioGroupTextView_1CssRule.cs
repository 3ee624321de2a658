/*
 * Gives TextView elements the Poppins Light font at normal weight when they sit in a Row with the
 * radio-group class, within a Stack, under the ids Buttons and then BottomButtons, inside a
 * ReviewPlan. Matches walks up the tree manually for the Row, then uses the engine lookups for the
 * rest.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "ReviewPlan #BottomButtons #Buttons Stack Row.radio-group TextView")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class ReviewPlanBottomButtonsButtonsStackRowRadioGroupTextView_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            {
                // A hand-written loop is used because the Row must match on type and class at
                // once. The loop starts at the view's parent, skips every ancestor that fails
                // either test, and returns false on reaching the root.
                var parent = view.parent;
                while (true)
                {
                    if (parent is null) return false;
                    if (parent is Row && HasClass(parent, "radio-group")) break;
                    
                    parent = parent.parent;
                }
                // The later lookups must climb from the Row, not from the original view, so view
                // is moved to the found Row here.
                view = parent;
            }
            // Each following lookup climbs from the previous result, so the order Stack, Buttons,
            // BottomButtons, ReviewPlan is enforced as nesting order.
            view = CssEngine.FindParentByType<Stack>(view);
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "Buttons");
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<ReviewPlan>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws for a view that is not a TextView, so only TextView instances may
            // reach Apply.
            var view = (TextView)untypedView;

            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
