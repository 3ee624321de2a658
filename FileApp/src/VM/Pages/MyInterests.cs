/*
 * Full-screen page whose Launch moves forward to it with a left-slide transition.
 */
using System.Threading.Tasks;
using Zebble.Mvvm;
using Zebble;

namespace VM.Pages
{
    class MyInterests : FullScreen
    {
        public static Task Launch() => ViewModel.Forward<MyInterests>(PageTransition.LeftSlide);
    }
}
