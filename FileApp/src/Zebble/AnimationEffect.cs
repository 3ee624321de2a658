using System.Threading.Tasks;
using Olive;

namespace Zebble
{
    /// <summary>
    /// Short scale animations that give a view a tactile feel.
    /// </summary>
    public static class AnimationEffect
    {
        /// <summary>
        /// Shrinks the view to min, swells it to max, then settles it back at its normal size.
        /// </summary>
        public static async Task PushBounce(View view, float min, float max)
        {
            await view.Animate(100.Milliseconds(), change: v => v.Scale(min));
            await view.Animate(100.Milliseconds(), change: v => v.Scale(max));
            await view.Animate(100.Milliseconds(), change: v => v.Scale(1));
        }
    }
}
