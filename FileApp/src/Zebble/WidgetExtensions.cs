/*
 * Extension helpers for views: a self-repeating wiggle, font shrinking for long text, a
 * push-bounce effect and text height measurement for inputs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;

namespace Zebble
{
    public static class WidgetExtensions
    {
        public static void Wiggle(this View @this)
            => Wiggle(@this, 30.Seconds());

        /// <summary>
        /// Alternates scale between 1 and max, waiting pause milliseconds before each step. It
        /// re-invokes itself after the animation finishes, or after another second when the view is
        /// off screen. It stops when the view is disposing, or when it rests at scale 1 with
        /// "stop-wiggling" set to "true".
        /// </summary>
        public static async void Wiggle(this View @this, TimeSpan duration, float max = 1.3f, int pause = 1000)
        {
            if (@this == null || @this.IsDisposing) return;

            if (@this.ScaleY == 1 && @this.Data.GetOrDefault("stop-wiggling") == "true")
                return;

            await Task.Delay(pause);

            if (@this.IsDisposing) return;

            Action next = () => Wiggle(@this, duration, max, pause);

            if (@this.IsVisibleOnScreen())
            {
                var to = @this.ScaleY == 1 ? max : 1f;
                var animation = Zebble.Animation
                    .Create(@this, duration, AnimationEasing.BounceOut, x => x.Scale(to))
                    .OnCompleted(() => next());
                @this.Animate(animation).GetAwaiter();
            }
            else
            {
                await Task.Delay(1.Seconds());
                next();
            }
        }

        public static T AdjustFont<T>(this T @this, int limitLength = 11, float minimumSize = 11f) where T : SolveRioTextView
        {
            @this.AdjustFont = limitLength;

            if (@this.Text == null) return @this;

            var originFontSize = (float)@this.Font.Size;
            // The first size seen is kept in Data, so repeated calls start from at least that size
            // and not from an already shrunk one.
            if (@this.Data.TryGetValue("origionFontSize", out var origionFontSize))
                originFontSize = originFontSize.LimitMin((float)origionFontSize);

            // Loses half a point per character beyond limitLength, but not below half the original
            // size or minimumSize; e.g. size 16 with 15 characters and limit 11 gives 14.
            var @new = (originFontSize - (@this.Text.Length - limitLength).LimitMin(0) * 0.5f)
              .LimitMin(originFontSize / 2) // Should never go below half
              .LimitMin(minimumSize);
            @this.Style.Font.Size = @new;

            @this.Data.TryAdd("origionFontSize", originFontSize);

            return @this;
        }

        public static void PushBounce(this View @this, float degree = 0.1f)
        {
            @this.TransformOrigin = "0.5 0.5";
            // Shrinks by degree and grows by half of it around the centre, e.g. 0.1 gives a range
            // of 0.9 to 1.05.
            AnimationEffect.PushBounce(@this, min: 1 - degree, max: 1 + (degree / 2));
        }

        public static float CalculateTextHeight(this TextInput @this)
        {
            var text = @this.Text.OrEmpty();

            var width = @this.ActualWidth - @this.Padding.Horizontal();

            return @this.Font.GetTextHeight(width, text);
        }
    }
}
