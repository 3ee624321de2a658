/*
 * Android renderer for CanvasDrawer. The renderer wraps each CanvasDrawer in a SkiaSharp canvas
 * view that invalidates on the UI thread whenever OnDrawArrow fires. Each repaint clears the
 * surface, lets CanvasDrawer draw its current request, then flushes.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.OS;
using SkiaSharp.Views.Android;
using SkiaSharp;
using Android.App;

namespace Zebble
{
    public class NativeCanvasDrawer : SKCanvasView
    {
        CanvasDrawer View;

        [Android.Runtime.PreserveAttribute]
        public NativeCanvasDrawer(IntPtr reference, Android.Runtime.JniHandleOwnership handle) : base(reference, handle) { }

        public NativeCanvasDrawer(CanvasDrawer view) : base(UIRuntime.CurrentActivity)
        {
            View = view;
            View.OnDrawArrow.HandleActionOn(Thread.UI, () => Invalidate());
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            // Clearing first means only the most recently stored arrow is visible.
            e.Surface.Canvas.Clear();
            View.Draw(e);
            e.Surface.Canvas.Flush();
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CanvasDrawerRenderer : INativeRenderer
    {
        Android.Views.View Result;

        public Task<Android.Views.View> Render(Renderer renderer)
        {
            Result = new NativeCanvasDrawer((CanvasDrawer)renderer.View);
            return Task.FromResult(Result);
        }

        void IDisposable.Dispose()
        {
            Result = null;
        }
    }
}
