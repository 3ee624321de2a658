/*
 * ProgressDrawer stores the ring, fill and progress settings that its native renderer reads on
 * each paint, and ProgressCircle turns the paint surface size and the drawer's padding into a
 * radius, a centre and a bounding rect. The settings are plain auto-properties that only store
 * values; Redraw raises OnRedraw, and the renderer shown invalidates its canvas on the UI thread
 * in response.
 */
using System;

namespace Zebble
{
    public class ProgressDrawer : View, IRenderedBy<ProgressDrawerRenderer>
    {
        /// <summary>
        /// Built in the constructor with a back-reference, so CalculateCircle can read this
        /// drawer's Padding.
        /// </summary>
        internal readonly ProgressCircle Circle;
        internal readonly AsyncEvent OnRedraw = new AsyncEvent();

        /// <summary>
        /// Left Transparent, the renderer skips the inner fill circle.
        /// </summary>
        public Color FillColor { get; set; } = Colors.Transparent;

        public ProgressDrawer()
        {
            Circle = new ProgressCircle(this);
        }

        public float StrokeWidth { get; set; }
        public Color StrokeColor { get; set; }
        /// <summary>
        /// Zero or below makes the renderer draw the arc at StrokeWidth.
        /// </summary>
        public float ProgressStrokeWidth { get; set; }
        public Color ProgressColor { get; set; }
        /// <summary>
        /// Read as 0 to 100, since the renderer multiplies it by 3.6 to get the sweep in degrees.
        /// </summary>
        public float ProgressValue { get; set; }

        /// <summary>
        /// The native drawer repaints the circle when this event is raised.
        /// </summary>
        public void Redraw() => OnRedraw.Raise();
    }

    public class ProgressCircle
    {
        readonly Func<SkiaSharp.SKImageInfo, SkiaSharp.SKPoint> Centerfunc;
        ProgressDrawer Drawer;

        public float Redius { get; set; }

        public SkiaSharp.SKPoint Center { get; set; }

        /// <summary>
        /// The square around the circle, used as the progress arc's oval; it is only meaningful
        /// after CalculateCircle has set Center and Redius.
        /// </summary>
        public SkiaSharp.SKRect Rect => new SkiaSharp.SKRect(Center.X - Redius, Center.Y - Redius, Center.X + Redius, Center.Y + Redius);

        public ProgressCircle(ProgressDrawer drawer)
        {
            Drawer = drawer;
            // The centre uses float halves, unlike the integer half-width in CalculateCircle, so a
            // width of 101 gives an x of 50.5.
            Centerfunc = info => new SkiaSharp.SKPoint(info.Width / 2f, info.Height / 2f);
        }

        public void CalculateCircle(SkiaSharp.SKImageInfo argsInfo)
        {
            // Integer half-width minus the total horizontal padding, e.g. a width of 101 with 5
            // padding on each side gives 40.
            Redius = argsInfo.Width / 2 - Drawer.Padding.Horizontal();

            Center = Centerfunc(argsInfo);
        }
    }
}
