/*
 * Forward-navigates to the UploadScreenshot full screen through its static Launch.
 */
using Domain;
using Olive;
using Zebble.Mvvm;
using System.Threading.Tasks;

namespace VM.Pages
{
    class UploadScreenshot : FullScreen
    {
        public static Task Launch() => ViewModel.Forward<UploadScreenshot>();
    }
}
