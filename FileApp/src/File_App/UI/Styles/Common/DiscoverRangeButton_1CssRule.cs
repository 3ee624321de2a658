/*
 * Applies the Poppins Medium font at normal weight to views that have a Discover ancestor, and
 * Apply writes the font onto the view.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using Olive;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "Discover #RangeButton")]
    [CssBody("font-family: \"Poppins-Medium.otf#Poppins\"; font-weight: normal;")]
    class DiscoverRangeButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Discover ancestor is tested here. The RangeButton id in the selector is not
            // checked in this method.
            view = CssEngine.FindParentByType<Discover>(view);
            if (view is null) return false;
            
            return true;
        }

        public override Task Apply(View view)
        {
            // Setting Bold to false is how "font-weight: normal" is expressed on the view.
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Font.Bold = false;
            
            return Task.CompletedTask;
        }
    }
}
