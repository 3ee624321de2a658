/*
 * Opens the scenarios list with Home kept beneath it. If Home is already on the stack, the page is
 * pushed with a slide-back transition whatever transition was passed. Otherwise the stack is reset
 * to Home alone and the given transition is used.
 */
namespace VM.Pages
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    class Scenarios : FullScreen
    {
        public static Task Launch(PageTransition transition = PageTransition.SlideBack)
        {
            if (ViewModel.Stack.Contains(The<Home>())) return Forward<Scenarios>(PageTransition.SlideBack);

            ViewModel.Stack.Clear();
            ViewModel.Stack.Push(The<Home>());

            return Go<Scenarios>(transition);
        }

        public Task TapBack() => Home.Launch(PageTransition.SlideBack);
    }
}
