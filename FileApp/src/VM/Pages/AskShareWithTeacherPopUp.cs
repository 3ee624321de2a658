/*
 * Small prompt about sharing with a teacher: No and Close only hide it, while Yes hides it first
 * and then opens ShareWithTeacherPopUp.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class AskShareWithTeacherPopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static Task Launch() => ShowPopUp<AskShareWithTeacherPopUp>();

        public async Task TapNo() => await HidePopUp();

        public async Task TapYes()
        {
            await HidePopUp();

            await ShareWithTeacherPopUp.Launch();
        }

        public Task TapClose() => HidePopUp();
    }
}
