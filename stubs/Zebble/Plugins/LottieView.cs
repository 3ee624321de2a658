// Stand-in for the Lottie animation plug-in: keeps the animation's data and whether it plays; draws nothing.
using System.Threading.Tasks;

namespace Zebble
{
    public class LottieView : View
    {
        /// <summary>The animation (JSON).</summary>
        public string AnimationJson { get; set; }
        public bool Loop { get; set; }
        public bool AutoPlay { get; set; } = true;
        public bool IsPlaying { get; private set; }

        public Task Play() { IsPlaying = true; return Task.CompletedTask; }
        public Task Stop() { IsPlaying = false; return Task.CompletedTask; }
    }

    public static class LottieViewExtensions
    {
        public static LottieView Data(this LottieView view, string json)
        {
            view.AnimationJson = json;
            return view;
        }
    }
}
