/*
 * Loading indicator: a vertical stack of three canvases, each given an endlessly repeating 200 ms
 * quadratic rotation once the view initializes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
    public class Spinner : Stack
    {
        private Canvas
            LeftCircle = new Canvas().Id("LeftCircle"),
            MiddleCircle = new Canvas().Id("MiddleCircle"),
            RightCircle = new Canvas().Id("RightCircle");

        public Spinner() : base(RepeatDirection.Vertical) { }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await AddRange(new View[] { LeftCircle, MiddleCircle, RightCircle });
            // The circles are added first so they are in the tree when animated. The combined task
            // is discarded because Repeats -1 never ends, and awaiting it would keep
            // OnInitializing from ever returning.
            _ = Task.WhenAll(
                LeftCircle.Animate(new Animation
                {
                    Duration = 200.Milliseconds(),
                    Change = () => LeftCircle.Rotation(359),
                    Repeats = -1,
                    Easing = AnimationEasing.Quadratic
                }),
                MiddleCircle.Animate(new Animation
                {
                    Duration = 200.Milliseconds(),
                    Change = () => MiddleCircle.Rotation(359),
                    Repeats = -1,
                    Easing = AnimationEasing.Quadratic
                }),
                RightCircle.Animate(new Animation
                {
                    Duration = 200.Milliseconds(),
                    Change = () => RightCircle.Rotation(359),
                    Repeats = -1,
                    Easing = AnimationEasing.Quadratic
                })
            );
        }
    }
}
