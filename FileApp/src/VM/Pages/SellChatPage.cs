/*
 * A full-screen page whose Launch returns an already completed task without navigating.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class SellChatPage : FullScreen
    {
        public static Task Launch() => Task.CompletedTask;
    }
}
