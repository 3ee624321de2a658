/*
 * View model for the test-offer popup. Each answer records an analytics event under
 * NavigationScope, then opens the next screen: the age selection for "no", the assessment for
 * "yes".
 */
using System.Threading.Tasks;
using UI.Pages;
using Domain;
using Zebble;
using Zebble.Mvvm;
  namespace VM.Pages
{
    class AssesmentStartPopup : ModalScreen
    {
	readonly AnalyticsScope NavigationScope;
	
        /// <summary>
        /// The popup is shown with a drop-down transition.
        /// </summary>
        public static Task Launch() => ShowPopUp<AssesmentStartPopup>(PageTransition.DropDown);

        public async Task TapNo()
        {	
	    Analytics.Record(NavigationScope, "no"); 
            await AgeSelection.Launch();
        }

        public async Task TapYes()
        {
	    Analytics.Record(NavigationScope, "yes");
            await Assessment.Launch();
        }

        /// <summary>
        /// Closing only hides the popup and records no analytics.
        /// </summary>
        public Task TapClose() => HidePopUp();
    }
}
