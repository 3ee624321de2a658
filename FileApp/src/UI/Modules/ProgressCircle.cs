/*
 * Draws a circular progress ring with SkiaSharp, encodes it as a PNG and shows it in an ImageView,
 * with a check mark overlaid when progress is full. Setting FillPercentage or ValueColor, and each
 * pre-render, calls OnUpdate. OnUpdate toggles the check mark and redraws the ring, but only once
 * the control has a width. The ring is a faint full circle plus an arc that starts at the top and
 * sweeps FillPercentage times 3.6 degrees. When no colors are set, defaults follow the dark-mode
 * setting and the fill level.
 */
using SkiaSharp;
using SkiaSharp.Views.Android;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    class ProgressCircle : Canvas
    {
        private readonly ImageView Circle = new ImageView()
         .Width(Length.AutoStrategy.Container)
         .Height(Length.AutoStrategy.Container)
         .Margin(0)
         .Padding(0);

        private readonly ImageView CheckMark = new ImageView()
         .Path("Images/Icons/ProgressCheckMark.png")
         .Size(width: 11, height: 9)
         .Alignment(Alignment.Centered)
         .Ignored(true)
         .Margin(0)
         .Padding(0);

        public int StrokeWidth { get; set; } = 4;

        public Color StrokeColor { get; set; }
        Color GetStrokeColor() => StrokeColor ?? GetDefaultStrokeColor();

        Color valueColor;
        public Color ValueColor
        {
            get => valueColor;
            set
            {
                valueColor = value;
                // Redraws at once; before layout this only updates the check mark's visibility.
                OnUpdate();
            }
        }
        Color GetValueColor() => ValueColor ?? GetDefaultValueColor();

        float fillPercentage;

        public float FillPercentage
        {
            get => fillPercentage;
            set
            {
                fillPercentage = value;
                OnUpdate();
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            this.Width(Length.AutoStrategy.Container)
                .Height(Length.AutoStrategy.Container);
            await Add(Circle);
            CheckMark.CenterAlign().MiddleAlign();
            await Add(CheckMark);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            OnUpdate();
        }

        void OnUpdate()
        {
            // The check mark shows only at exactly 100, so 99.9 keeps it hidden.
            CheckMark.Ignored(FillPercentage != 100);

            // Before layout the width is still 0, so drawing is skipped until OnPreRender calls
            // this again.
            if (ActualWidth == 0) return;

            Circle.ImageData = DrawProgress();
        }

        byte[] DrawProgress()
        {
            // The bitmap is square and uses the width for both sides; the height is not consulted.
            using var surface = SKSurface.Create(new SKImageInfo((int)ActualWidth, (int)ActualWidth));
            using var canvas = surface.Canvas;
            var r = ActualWidth / 2;
            var centre = new SKPoint(r, r);
            // Insetting by StrokeWidth on every side gives the arc a radius of r - StrokeWidth,
            // the same as the background circle, so the two strokes overlap.
            var backgroundRect = new SKRect(StrokeWidth, StrokeWidth, ActualWidth - StrokeWidth, ActualWidth - StrokeWidth);
            canvas.DrawCircle(centre, r - StrokeWidth, new SKPaint
            {
                StrokeWidth = StrokeWidth,
                Color = GetStrokeColor().ToSKColor(),
                IsStroke = true,
                IsAntialias = true
            });

            // Skia measures angles clockwise from three o'clock, so 270 starts the arc at twelve
            // o'clock; at 50 percent the sweep is 180 degrees and ends at six o'clock.
            canvas.DrawArc(backgroundRect, 270, FillPercentage * 3.6f, false, new SKPaint
            {
                StrokeWidth = StrokeWidth,
                Color = GetValueColor().ToSKColor(),
                IsStroke = true,
                IsAntialias = true,
                StrokeCap = SKStrokeCap.Round
            });

            canvas.Save();

            using (var snapshot = surface.Snapshot())
            using (var data = snapshot.Encode(SKEncodedImageFormat.Png, 100))
                return data.ToArray();
        }

        /// <summary>
        /// Used only when StrokeColor is null; both choices use alpha 75, so the background ring
        /// stays faint in either theme.
        /// </summary>
        Color GetDefaultStrokeColor()
        {
            if (Domain.Session.IsDark)
                return Domain.SolveRioColors.Grey.WithAlpha(75);
            return Domain.SolveRioColors.DarkF.WithAlpha(75);
        }

        /// <summary>
        /// Used only when ValueColor is null and reevaluated on every redraw: 75 and up gives
        /// green, 25 up to 75 gives yellow, below 25 gives red, so 60 is yellow.
        /// </summary>
        Color GetDefaultValueColor()
        {
            if (FillPercentage >= 75)
                return Domain.SolveRioColors.BrandGreen;
            if (FillPercentage >= 25)
                return Domain.SolveRioColors.Yellow;

            return Domain.SolveRioColors.Red;
        }
    }
}
