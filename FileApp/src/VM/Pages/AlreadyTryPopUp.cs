/*
 * Shows a modal popup through ViewModel and hides it when close is tapped.
 */
using Zebble.Mvvm;
using System.Threading.Tasks;

namespace VM.Pages
{
    class AlreadyTryPopUp : ModalScreen
    {
        public static Task Launch() => ViewModel.ShowPopUp<AlreadyTryPopUp>();

        public Task TapClose() => ViewModel.HidePopUp();
    }
}
