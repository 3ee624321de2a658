using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// The page of the how-to video guides, reached from the drawer.
    /// </summary>
    class VideoGuide : FullScreen
    {
        public static Task Launch() => Forward<VideoGuide>();

        public Task TapClose() => Back();
    }
}
