/*
 * Gives TextView elements the Poppins Light font at normal weight when they sit in a radio-group
 * element, under the element with id ProgressReportOption, inside a ProgressReportModal. Matches
 * climbs those ancestors from inner to outer, and Apply writes the font.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "ProgressReportModal #ProgressReportOption .radio-group TextView")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-weight: normal;")]
    class ProgressReportModalProgressReportOptionRadioGroupTextView_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each lookup climbs from the ancestor the previous one returned, so the class, the id
            // and the type must be nested in exactly this order.
            view = CssEngine.FindParentByCssClass(view, "radio-group");
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "ProgressReportOption");
            if (view is null) return false;
            view = CssEngine.FindParentByType<ProgressReportModal>(view);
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
