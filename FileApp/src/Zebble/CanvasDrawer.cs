/*
 * Lets callers request an arrow drawn on a SkiaSharp surface. DrawArrow records the request only
 * after the view has rendered, then raises OnDrawArrow so the native view repaints and calls Draw.
 * The arrow is a line plus two head strokes, each 10 layout units long and turned 22.5 degrees
 * (pi/8) either side of the backward direction. All coordinates are scaled to device pixels.
 */
using System;
using System.Threading.Tasks;
using SkiaSharp;
using SkiaSharp.Views.Android;

namespace Zebble
{
    public class CanvasDrawer : View, IRenderedBy<CanvasDrawerRenderer>
    {
        internal readonly AsyncEvent OnDrawArrow = new AsyncEvent();
        /// <summary>
        /// Each instance holds its own, so a newer DrawArrow call on the same instance replaces a
        /// pending one.
        /// </summary>
        TaskCompletionSource<bool> Waiting;

        DrawTypes DrawType;
        IDrawerArgs DrawerArgs;

        public Task DrawArrow(Point start, Point end, Color color, int strokeWidth = 1)
        {
            Waiting = new TaskCompletionSource<bool>();
            // The continuation runs once OnRendered completes the source, so the returned task
            // resolves at render time, not when the arrow is actually painted.
            Waiting.Task.ContinueWith(t =>
            {
                if (t.IsCompleted)
                {
                    DrawerArgs = new ArrowArgs
                    {
                        StartPoint = start,
                        EndPoint = end,
                        Color = color,
                        StrokeWidth = strokeWidth
                    } as IDrawerArgs;
                    DrawType = DrawTypes.Arrow;
                    OnDrawArrow.Raise();
                }
            });

            return Waiting.Task;
        }

        public override async Task OnRendered()
        {
            await base.OnRendered();
            // TrySetResult does nothing on an already completed source, so further renders do not
            // re-run a finished request.
            Waiting?.TrySetResult(true);
        }

        internal void Draw(SKPaintSurfaceEventArgs e)
        {
            if (DrawType == DrawTypes.Arrow)
                DrawArrow(e);
        }

        void DrawArrow(SKPaintSurfaceEventArgs e)
        {
            var args = DrawerArgs as ArrowArgs;

            SKPaint paint = new SKPaint
            {
                IsStroke = true,
                StrokeWidth = args.StrokeWidth,
                Color = args.Color.Render().ToSKColor(),
                IsAntialias = true
            };

            // Points arrive in layout units, but the canvas works in device pixels.
            SKPoint start = new SKPoint(Device.Scale.ToDevice(args.StartPoint.X), Device.Scale.ToDevice(args.StartPoint.Y));
            SKPoint end = new SKPoint(Device.Scale.ToDevice(args.EndPoint.X), Device.Scale.ToDevice(args.EndPoint.Y));

            // The head length is scaled the same way so it stays proportionate to the line.
            int headLength = Device.Scale.ToDevice(10);

            // Compute the arrow head lines
            float dx = end.X - start.X;
            float dy = end.Y - start.Y;
            // If start equals end, length is zero and both unit components become NaN (0/0).
            float length = (float)Math.Sqrt(dx * dx + dy * dy);

            float unitDx = dx / length;
            float unitDy = dy / length;

            double cosAngle = Math.Cos(Math.PI / 8);
            double sinAngle = Math.Sin(Math.PI / 8);

            // Rotates the reversed unit vector by plus and minus 22.5 degrees. An arrow pointing
            // right, with unit (1,0), gives head directions (-0.924, 0.383) and (-0.924, -0.383),
            // so the strokes trail back below and above the tip.
            float arrowDx1 = (float)(unitDx * -cosAngle - unitDy * sinAngle);
            float arrowDy1 = (float)(unitDx * sinAngle + unitDy * -cosAngle);
            float arrowDx2 = (float)(unitDx * -cosAngle + unitDy * sinAngle);
            float arrowDy2 = (float)(-unitDx * sinAngle + unitDy * -cosAngle);

            SKPoint arrowPoint1 = new SKPoint(end.X + headLength * arrowDx1, end.Y + headLength * arrowDy1);
            SKPoint arrowPoint2 = end;
            SKPoint arrowPoint3 = new SKPoint(end.X + headLength * arrowDx2, end.Y + headLength * arrowDy2);

            // Draw the main line
            e.Surface.Canvas.DrawLine(start, end, paint);

            // Draw the arrow head lines
            e.Surface.Canvas.DrawLine(arrowPoint1, arrowPoint2, paint);
            e.Surface.Canvas.DrawLine(arrowPoint2, arrowPoint3, paint);
        }
    }

    class ArrowArgs : IDrawerArgs
    {
        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        public Color Color { get; set; }

        public int StrokeWidth { get; set; }
    }
}
