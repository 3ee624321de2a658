/*
 * Teacher-sharing prompt. Share hides the popup first and then opens the system share sheet with a
 * fixed message, the app name, the website URL and a bundled teacher icon. Close only hides it.
 */
using System.Threading.Tasks;
using Domain;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ShareWithTeacherPopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static Task Launch() => ShowPopUp<ShareWithTeacherPopUp>();

        public Task TapClose() => HidePopUp();

        public async Task TapShare()
        {
            await HidePopUp();

            await Device.Sharing.Share("Supporting English learning SolveRio offers a free 3-month subscription to English teachers",
                "SolveRio", UrlDiscovery.GetWebsiteUrl(), 
                image: Device.IO.File("/Images/Icons/white/english-teacher.png"));
        }
    }
}
