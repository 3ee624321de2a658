/*
 * Pop-up host for the shared MyWordListVM in popup mode. Both the view model's back action and the
 * close tap hide it with result false.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages;

class MyWordListPopUp : PopUpScreen<MyWordListPopUp>
{
    public readonly MyWordListVM VM = The<MyWordListVM>();

    public static Task Launch(Domain.CustomWordList list)
         => ShowPopUpWithResult(x =>
         {
             x.VM.Configure(list, () => HidePopUpWithResult(false), popupMode: true);
         });

    public Task TapClose() => HidePopUpWithResult(false);
}
