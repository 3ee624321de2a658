// Stand-in for Zebble's Stylesheet (a view's Css / Style values), Gap (padding, margin), Border, BorderRadius and Font.
namespace Zebble
{
    using System;
    using System.Linq;

    public partial class Stylesheet
    {
        readonly View owner;
        Border border;
        BorderRadius borderRadius;

        public Stylesheet(View owner)
        {
            this.owner = owner;
            Padding = new Gap(owner, true);
            Margin = new Gap(owner, false);
        }

        public View Owner => owner;

        /// <summary>Whether CSS rules are being applied now (on this thread): values the code set itself then stay.</summary>
        [ThreadStatic] internal static bool ApplyingCss;

        readonly System.Collections.Generic.HashSet<string> setByCode = new();

        /// <summary>Writes a style value; a CSS rule does not overwrite a value that the code set itself (inline style wins).</summary>
        void Write<T>(string name, ref T field, T value)
        {
            if (ApplyingCss) { if (setByCode.Contains(name)) return; }
            else setByCode.Add(name);
            field = value;
        }
        Gap padding, margin;
        /// <summary>Assigning a gap (e.g. a Spacing) copies its four sides.</summary>
        public Gap Padding { get => padding; set { if (padding is null) padding = value; else padding.CopyFrom(value); } }
        public Gap Margin { get => margin; set { if (margin is null) margin = value; else margin.CopyFrom(value); } }
        public Font Font { get; set; } = new Font();

        public Length.LengthRequest Width { get => owner.Width.Request; set => owner.Width.Set(value); }
        public Length.LengthRequest Height { get => owner.Height.Request; set => owner.Height.Set(value); }
        public Length.LengthRequest X { get => owner.X.Request; set => owner.X.Set(value); }
        public Length.LengthRequest Y { get => owner.Y.Request; set => owner.Y.Set(value); }

        Color backgroundColor;
        public Color BackgroundColor { get => backgroundColor; set => Write(nameof(BackgroundColor), ref backgroundColor, value); }
        Color textColor;
        public Color TextColor { get => textColor; set => Write(nameof(TextColor), ref textColor, value); }
        Color placeholderColor;
        public Color PlaceholderColor { get => placeholderColor; set => Write(nameof(PlaceholderColor), ref placeholderColor, value); }
        string backgroundImagePath;
        public string BackgroundImagePath { get => backgroundImagePath; set => Write(nameof(BackgroundImagePath), ref backgroundImagePath, value); }
        Stretch? backgroundImageStretch;
        public Stretch? BackgroundImageStretch { get => backgroundImageStretch; set => Write(nameof(BackgroundImageStretch), ref backgroundImageStretch, value); }
        Alignment? backgroundImageAlignment;
        public Alignment? BackgroundImageAlignment { get => backgroundImageAlignment; set => Write(nameof(BackgroundImageAlignment), ref backgroundImageAlignment, value); }
        Alignment? textAlignment;
        public Alignment? TextAlignment { get => textAlignment; set => Write(nameof(TextAlignment), ref textAlignment, value); }
        TextTransform? textTransform;
        public TextTransform? TextTransform { get => textTransform; set => Write(nameof(TextTransform), ref textTransform, value); }
        float? lineHeight;
        public float? LineHeight { get => lineHeight; set => Write(nameof(LineHeight), ref lineHeight, value); }
        bool? wrapText;
        public bool? WrapText { get => wrapText; set => Write(nameof(WrapText), ref wrapText, value); }
        bool? absolute;
        public bool? Absolute { get => absolute; set => Write(nameof(Absolute), ref absolute, value); }
        public bool? HorizontalCentered { get; set; }
        public Shadow BoxShadow { get; set; }
        public string TransformOrigin { get; set; }

        public System.Threading.Tasks.Task IgnoredAsync(bool value = true) => owner.IgnoredAsync(value);
        public bool? VerticalCentered { get; set; }
        int? zIndex;
        public int? ZIndex { get => zIndex; set => Write(nameof(ZIndex), ref zIndex, value); }
        public float? Opacity { get => owner.Opacity; set => owner.Opacity = value ?? 1; }
        public float? Rotation { get => owner.Rotation; set => owner.Rotation = value ?? 0; }
        public bool? Visible { get => owner.Visible; set => owner.Visible = value ?? true; }
        public bool? Ignored { get => owner.Ignored; set => owner.Ignored = value ?? false; }

        public Border Border
        {
            get => border ??= new Border();
            set => border = value;
        }

        public BorderRadius BorderRadius
        {
            get => borderRadius ??= new BorderRadius();
            set => borderRadius = value;
        }
    }

    /// <summary>The four sides of a padding or a margin.</summary>
    public partial class Gap
    {
        public Gap() : this(null, true) { }

        public Gap(View owner, bool padding)
        {
            Top = new Length(owner, padding ? LengthType.PaddingTop : LengthType.MarginTop);
            Right = new Length(owner, padding ? LengthType.PaddingRight : LengthType.MarginRight);
            Bottom = new Length(owner, padding ? LengthType.PaddingBottom : LengthType.MarginBottom);
            Left = new Length(owner, padding ? LengthType.PaddingLeft : LengthType.MarginLeft);
        }

        Length top, right, bottom, left;

        public Length Top { get => top; set { if (top is null) top = value; else top.Set(value); } }
        public Length Right { get => right; set { if (right is null) right = value; else right.Set(value); } }
        public Length Bottom { get => bottom; set { if (bottom is null) bottom = value; else bottom.Set(value); } }
        public Length Left { get => left; set { if (left is null) left = value; else left.Set(value); } }

        internal void CopyFrom(Gap other)
        {
            if (other is null) return;
            Top = other.Top; Right = other.Right; Bottom = other.Bottom; Left = other.Left;
        }

        /// <summary>Sets all four sides to the value.</summary>
        public Gap SetAll(float value) { Top = Right = Bottom = Left = value; return this; }

        public float Vertical() => Top.CurrentValue + Bottom.CurrentValue;
        public float Horizontal() => Left.CurrentValue + Right.CurrentValue;

        public override string ToString() => $"{Top} {Right} {Bottom} {Left}";
    }

    /// <summary>A free-standing set of four sides (not tied to a view), to assign to a view's margin or padding.</summary>
    public partial class Spacing : Gap { }

    public partial class Shadow
    {
        public float XOffset { get; set; }
        public float YOffset { get; set; }
        public float BlurRadius { get; set; }
        public float Expand { get; set; }
        public Color Color { get; set; }
    }

    public partial class Border
    {
        public Border() { }
        public Border(float width) => Width = Top = Right = Bottom = Left = width;
        public Border(float width, Color color) : this(width) => Color = color;

        public float Width { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public Color Color { get; set; }
        public float Radius { get; set; }
        public float RadiusTopLeft { get; set; }
        public float RadiusTopRight { get; set; }
        public float RadiusBottomLeft { get; set; }
        public float RadiusBottomRight { get; set; }

        public static implicit operator Border(float width) => new Border(width);
    }

    public partial class BorderRadius
    {
        public BorderRadius() { }
        public BorderRadius(float all) => TopLeft = TopRight = BottomLeft = BottomRight = all;

        public float TopLeft { get; set; }
        public float TopRight { get; set; }
        public float BottomLeft { get; set; }
        public float BottomRight { get; set; }

        public static implicit operator BorderRadius(float all) => new BorderRadius(all);
    }

    /// <summary>A font that measures text.</summary>
    public interface IFont
    {
        float GetTextHeight(float width, string text);
        float GetTextWidth(string text);
    }

    public partial class Font : IFont
    {
        public Font() { }
        public Font(float size) => Size = size;

        public float? Size { get; set; } = 14;
        public string Name { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }

        /// <summary>The height the text takes in the given width (a stand-in estimate: average glyph width of half the size, line height 1.4).</summary>
        public float GetTextHeight(float width, string text)
        {
            var size = Size ?? 14;
            var perLine = Math.Max(1, (int)(width / (size * 0.5f)));
            var lines = (text ?? "").Split('\n').Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length / (double)perLine)));
            return lines * size * 1.4f;
        }

        /// <summary>
        /// The width is likewise estimated as the character count times half the font size (10
        /// characters at size 14 give 70), not measured as Zebble does.
        /// </summary>
        public float GetTextWidth(string text) => (text ?? "").Length * (Size ?? 14) * 0.5f;
    }
}
