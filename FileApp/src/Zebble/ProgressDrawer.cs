/*
 * Android SkiaSharp view that paints a ProgressDrawer as a circular progress ring, repainting on
 * the UI thread whenever OnRedraw fires. Each paint recomputes the circle geometry from the
 * surface info and clears the surface. It then draws the outline, an optional fill inside it, and
 * an arc from the top for the progress. The renderer disposes its native view when it is disposed.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

using Android.Content;
using Android.Util;

using SkiaSharp;
using SkiaSharp.Views.Android;

namespace Zebble
{
    public class NativeProgressDrawer : SKCanvasView
    {
        ProgressDrawer View;

        [Android.Runtime.PreserveAttribute]
        public NativeProgressDrawer(IntPtr reference, Android.Runtime.JniHandleOwnership handle) : base(reference, handle) { }

        public NativeProgressDrawer(ProgressDrawer view) : base(UIRuntime.CurrentActivity)
        {
            View = view;
            View.OnRedraw.HandleActionOn(Thread.UI, () => Invalidate());
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            OnCanvasDraw(e);
            e.Surface.Canvas.Flush();
        }

        private void OnCanvasDraw(SKPaintSurfaceEventArgs e)
        {
            // Geometry is recomputed on every paint so it follows the current surface size.
            View.Circle.CalculateCircle(e.Info);
            e.Surface.Canvas.Clear();

            //draw round circle
            e.Surface.Canvas.DrawCircle(View.Circle.Center, View.Circle.Redius, new SKPaint
            {
                StrokeWidth = View.StrokeWidth,
                Color = View.StrokeColor.Render().ToSKColor(),
                IsStroke = true,
                IsAntialias = true
            });

            //draw round circle fill
            if (View.FillColor != Colors.Transparent)
            {
                // The fill radius is the radius minus the stroke width plus 2: radius 50 with
                // stroke 6 gives 46, while the centred stroke's inner edge is at 47.
                e.Surface.Canvas.DrawCircle(View.Circle.Center, View.Circle.Redius - View.StrokeWidth + 2, new SKPaint
                {
                    Color = View.FillColor.Render().ToSKColor(),
                    IsStroke = false,
                    IsAntialias = true
                });
            }

            //draw progress
            float arcAngle = View.ProgressValue * 3.6f;
            // ProgressValue is a percentage mapped to degrees (times 3.6), so 25 sweeps 90 degrees
            // clockwise from 270, the top of the circle. A progress stroke width of zero or less
            // falls back to StrokeWidth.
            e.Surface.Canvas.DrawArc(View.Circle.Rect, 270, arcAngle,
                                     false,
                                     new SKPaint
                                     {
                                         StrokeWidth = View.ProgressStrokeWidth <= 0 ? View.StrokeWidth : View.ProgressStrokeWidth,
                                         Color = View.ProgressColor.Render().ToSKColor(),
                                         IsStroke = true,
                                         IsAntialias = true
                                     });
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ProgressDrawerRenderer : INativeRenderer
    {
        Android.Views.View Result;

        public Task<Android.Views.View> Render(Renderer renderer)
        {
            Result = new NativeProgressDrawer((ProgressDrawer)renderer.View);
            return Task.FromResult(Result);
        }

        void IDisposable.Dispose()
        {
            Result?.Dispose();
            Result = null;
        }
    }
}
