/*
 * Code-behind for the congratulation popup: it holds the popup's view model and passes the close
 * tap through to that model's TapClose.
 */
using System.Threading.Tasks;
using UI;
using VM;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using static Domain.SolveRioColors;
using static Zebble.Mvvm.ViewModel;

namespace UI.Pages
{
    partial class CongratulationMilestonePopUp
    {
        public VM.Pages.CongratulationMilestonePopUp Model = The<VM.Pages.CongratulationMilestonePopUp>();

        public override Task TapClose() => Model.TapClose();
    }
}
