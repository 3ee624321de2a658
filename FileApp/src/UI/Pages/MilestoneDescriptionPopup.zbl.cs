/*
 * Code-behind for the milestone description popup: it holds its view model and passes the close
 * tap through to the model's TapClose.
 */
using System.Threading.Tasks;
using UI;
using VM;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using static Zebble.Mvvm.ViewModel;

namespace UI.Pages
{
    partial class MilestoneDescriptionPopUp
    {
        public VM.Pages.MilestoneDescriptionPopUp Model = The<VM.Pages.MilestoneDescriptionPopUp>();

        public override Task TapClose() => Model.TapClose();
    }
}
