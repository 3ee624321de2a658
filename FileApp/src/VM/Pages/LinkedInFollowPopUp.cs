/*
 * Follow prompt shown after a Yes in LinkedInPopUp. Open records an event, hides the popup and
 * then opens the LinkedIn page in the browser. Close only hides it.
 */
using System.Threading.Tasks;
using Domain;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class LinkedInFollowPopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static Task Launch() => ShowPopUp<LinkedInFollowPopUp>();

        public Task TapClose() => HidePopUp();

        public async Task TapOpen()
        {
            Analytics.Record(NavigationScope, "FollowLink");

            await HidePopUp();
            await Device.OS.OpenBrowser(UrlDiscovery.GetLinkedInUrl());
        }
    }
}
