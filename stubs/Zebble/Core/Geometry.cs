// Stand-in for Zebble's Point, Size and GradientColor.
namespace Zebble
{
    using System;

    public partial struct Point
    {
        public Point(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public Point Add(Point other) => new(X + other.X, Y + other.Y);
        public override string ToString() => $"{X}, {Y}";
    }

    public partial struct Size
    {
        public Size(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
        /// <summary>This size made to fit within the limit, keeping its proportions.</summary>
        public Size LimitTo(Size limit)
        {
            var ratio = Math.Min(1, Math.Min(Width <= 0 ? 1 : limit.Width / Width, Height <= 0 ? 1 : limit.Height / Height));
            return Scale(ratio);
        }

        public Size Scale(float ratio) => new(Width * ratio, Height * ratio);
        /// <summary>Width divided by height.</summary>
        public float AspectRatio() => Height == 0 ? 0 : Width / Height;
        public override string ToString() => $"{Width}x{Height}";
    }

    public partial class GradientColor : Color
    {
        public enum Direction { Up, Down, Left, Right, Horizontal = Right, Vertical = Down }

        public GradientColor(Color startColor, Color endColor, Direction direction = Direction.Down) : base(startColor.Red, startColor.Green, startColor.Blue, startColor.Alpha)
        {
            StartColor = startColor;
            EndColor = endColor;
            GradientDirection = direction;
        }

        public GradientColor(Color startColor, Color endColor, float startPercentage, Direction direction = Direction.Down) : this(startColor, endColor, direction)
            => StartPercentage = startPercentage;

        public float StartPercentage { get; set; }

        public GradientColor(Direction direction) : base(255, 255, 255, 0) => GradientDirection = direction;

        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Direction GradientDirection { get; set; }

        /// <summary>
        /// The percentage is ignored in this stub and only two colors survive: the first added
        /// becomes StartColor and each later one replaces EndColor. Zebble's GradientColor keeps
        /// every added color as a stop at its percentage.
        /// </summary>
        public GradientColor Add(Color color, int percentage) { if (StartColor is null) StartColor = color; else EndColor = color; return this; }
    }
}
