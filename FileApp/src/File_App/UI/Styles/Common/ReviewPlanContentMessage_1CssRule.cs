/*
 * Sets the Poppins Light font at normal weight on views under the element with id Content inside a
 * ReviewPlan. Matches climbs those two ancestors in order, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "ReviewPlan #Content #Message")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class ReviewPlanContentMessage_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The ReviewPlan search starts from the Content ancestor, so Content must lie under
            // it. The Message id of the view itself is not checked here.
            view = CssEngine.FindParentById(view, "Content");
            if (view is null) return false;
            view = CssEngine.FindParentByType<ReviewPlan>(view);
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
