/*
 * Full-screen page view model whose static Launch navigates forward to it.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class AddFriendPage : FullScreen
    {
        public static Task Launch() => Mvvm.ViewModel.Forward<AddFriendPage>();
    }
}
