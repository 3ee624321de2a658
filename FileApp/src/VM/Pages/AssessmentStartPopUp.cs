/*
 * Yes/no popup whose awaited Launch result is true only after Yes. No records an analytics event
 * and returns false. Close also returns false but records nothing.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace VM.Pages
{
    class AssessmentStartPopUp : PopUpScreen<AssessmentStartPopUp, bool>
    {
        readonly AnalyticsScope NavigationScope = Analytics.Navigation["Learn"];

        public static Task<bool> Launch() => ShowPopUpWithResult();

        public async Task TapNo()
        {
            Analytics.Record(NavigationScope, "no");
            await HidePopUpWithResult(false);
        }

        public async Task TapYes()
        {
            Analytics.Record(NavigationScope, "yes");
            await HidePopUpWithResult(true);
        }

        public Task TapClose() => HidePopUpWithResult(false);
    }
}
