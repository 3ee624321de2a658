/*
 * Context banner whose exit asks for confirmation, stops audio, and then tells the T view model
 * when it implements IBannerEnabled.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

namespace UI.Modules;

class TypedContextBanner<T> : ContextBanner where T : ViewModel
{
    protected override async Task ExitTapped()
    {
        var exitConfirmed = await Dialogs.Current.Confirm("Sure?", "Do you want to quit?");
        if (!exitConfirmed) return;
        Domain.AudioContext.Stop();
        if (ViewModel.The<T>() is IBannerEnabled vm) await vm.BannerExitTapped();
    }
}
