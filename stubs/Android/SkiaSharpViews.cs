// Stand-in for SkiaSharp.Views.Android: a canvas view that paints through SkiaSharp itself onto a
// surface of the view's size, and the colour conversion to SkiaSharp.
using System;
using Android.Content;
using Android.Runtime;
using SkiaSharp;

namespace SkiaSharp.Views.Android
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : global::Android.Views.View
    {
        public SKCanvasView(Context context) : base(context) { }

        public SKCanvasView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The last picture painted, as PNG bytes (null before the first paint).</summary>
        public byte[] Snapshot { get; private set; }

        /// <summary>Paints again at once, when the view has a size.</summary>
        public override void Invalidate()
        {
            if (Width <= 0 || Height <= 0) return;
            var info = new SKImageInfo(Width, Height);
            using var surface = SKSurface.Create(info);
            OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
            using var image = surface.Snapshot();
            using var data = image.Encode(SKEncodedImageFormat.Png, 100);
            Snapshot = data.ToArray();
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) { }
    }

    public static class AndroidExtensions
    {
        public static SKColor ToSKColor(this global::Android.Graphics.Color color) => new(color.R, color.G, color.B, color.A);
    }
}
