/*
 * Full-screen page whose Launch navigates to it with Go and a fade transition.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;
using Zebble;

namespace VM.Pages
{
    class Friends : FullScreen
    {
        public static Task Launch() => ViewModel.Go<Friends>(PageTransition.Fade);
    }
}
