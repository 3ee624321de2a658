/*
 * Full-screen page whose Launch moves forward to it with a left-slide transition.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;
using Zebble;
using Olive;

namespace VM.Pages
{
    class Radio : FullScreen
    {
        public static Task Launch() => ViewModel.Forward<Radio>(PageTransition.LeftSlide);
    }
}
