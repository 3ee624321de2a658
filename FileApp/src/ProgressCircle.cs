/*
 * Renders a circular progress ring with SkiaSharp into PNG bytes and shows them in an image view,
 * with a check mark overlaid only at 100. Setting FillPercentage clamps the value to 0–100 and
 * filters out small steps before redrawing. Every pre-render also redraws, and nothing is drawn
 * while the width is zero.
 */
using SkiaSharp;
using Domain;
class ProgressCircle : Canvas
{
    float fillPercentage;

    readonly ImageView Circle = new ImageView().Size(Length.AutoStrategy.Container);
    readonly SolveRioImage CheckMark = new SolveRioImage().Set(x => x.Xs = true)
        .Path("Images/Icons/ProgressCheckMark.png").Center().Ignored(true);
    public int StrokeWidth { get; set; } = 4;
    public bool ForceDark { get; set; }

    public ProgressCircle()
    {
        this.Set(x => x.ClipChildren = true);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(Circle, handleControlEvents: false);
        await Add(CheckMark, handleControlEvents: false);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        OnUpdate();
    }

    public float FillPercentage
    {
        get => fillPercentage;
        set
        {
            value = value.LimitWithin(0, 100);
            if (value != fillPercentage)
            {
                // Small changes are dropped. A move from 50 to 51.5 is ignored, but 50 to 53, or
                // any value of 98 or more, is stored and redrawn, so the ring always reaches 100.
                if (value >= 98f || Math.Abs(value - fillPercentage) > 2)
                {
                    fillPercentage = value;
                    CheckMark.Ignored(fillPercentage != 100);

                    OnUpdate();
                }
            }
        }
    }

    void OnUpdate()
    {
        // A zero width would give an empty surface, so drawing waits until the view has a width.
        if (ActualWidth == 0) return;
        Circle.ImageData = DrawProgress();
    }

    byte[] DrawProgress()
    {
        // The surface is a square sized to the width; the height is not used.
        using var surface = SKSurface.Create(new SKImageInfo((int)ActualWidth, (int)ActualWidth));
        using var canvas = surface.Canvas;

        var radius = ActualWidth / 2;
        var center = new SKPoint(radius, radius);
        // The arc's bounds are inset by the stroke width on every side, matching the track
        // circle's radius.
        var rect = new SKRect(StrokeWidth, StrokeWidth, ActualWidth - StrokeWidth, ActualWidth - StrokeWidth);

        canvas.DrawCircle(center, radius - StrokeWidth, new SKPaint
        {
            StrokeWidth = StrokeWidth,
            Color = (ForceDark ? SolveRioColors.Light2 : SolveRioColors.Dark5.OrIfDark(SolveRioColors.Light3)).Value.WithAlpha(75).ToSKColor(),
            IsStroke = true,
            IsAntialias = true
        });

        // The sweep starts at 270 degrees, the top of the circle, and covers fillPercentage × 3.6
        // degrees, so 50 gives a half ring.
        canvas.DrawArc(rect, 270, fillPercentage * 3.6f, false, new SKPaint
        {
            StrokeWidth = StrokeWidth,
            Color = GetDefaultValueColor().ToSKColor(),
            IsStroke = true,
            IsAntialias = true,
            StrokeCap = SKStrokeCap.Round
        });

        canvas.Save();

        using var image = surface.Snapshot();
        using var data = image.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    Color GetDefaultValueColor()
    {
        // For example, 80 gives turquoise, 60 gives yellow and 20 gives red.
        if (fillPercentage >= 75) return SolveRioColors.Turquoise;
        if (fillPercentage >= 25) return SolveRioColors.Yellow;
        return SolveRioColors.Red;
    }
}
