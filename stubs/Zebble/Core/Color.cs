// Stand-in for Zebble's Color and Colors: an RGBA colour parsed from the hex or named text the files give.
namespace Zebble
{
    using System;
    using System.Globalization;

    public partial class Color : Olive.IBindable
    {
        /// <summary>A colour binds as a value that never changes.</summary>
        event Action Olive.IBindable.Changed { add { } remove { } }
        object Olive.IBindable.GetValue() => this;

        /// <summary>This colour (read where a colour is bound as a bindable).</summary>
        public Color Value => this;

        public Color(byte red, byte green, byte blue, byte alpha = 255) { Red = red; Green = green; Blue = blue; Alpha = alpha; }

        public Color(string text)
        {
            var parsed = Parse(text);
            Red = parsed.Red; Green = parsed.Green; Blue = parsed.Blue; Alpha = parsed.Alpha;
        }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public byte Alpha { get; }

        public static Color Unspecified => null;

        public static implicit operator Color(string text) => text is null ? null : Parse(text);

        /// <summary>Parses #RGB, #RGBA, #RRGGBB, #RRGGBBAA or a name of Colors; text it can't read gives transparent.</summary>
        public static Color Parse(string text)
        {
            text = (text ?? "").Trim();
            var named = typeof(Colors).GetProperty(text, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (named != null) return (Color)named.GetValue(null);

            var hex = text.TrimStart('#');
            if (hex.Length is 3 or 4) hex = string.Concat(System.Linq.Enumerable.Select(hex, c => new string(c, 2)));
            if ((hex.Length is 6 or 8) && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
            {
                if (hex.Length == 6) return new Color((byte)(v >> 16), (byte)(v >> 8), (byte)v);
                return new Color((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }

            return Colors.Transparent;
        }

        /// <summary>The native colour of this colour.</summary>
        public Android.Graphics.Color Render() => new(Red, Green, Blue, Alpha);

        /// <summary>This colour made darker by the given percent.</summary>
        public Color Darken(float percent)
        {
            var factor = 1 - Math.Clamp(percent, 0, 100) / 100f;
            return new((byte)(Red * factor), (byte)(Green * factor), (byte)(Blue * factor), Alpha);
        }

        public Color Lighten(float percent)
        {
            var factor = Math.Clamp(percent, 0, 100) / 100f;
            return new((byte)(Red + (255 - Red) * factor), (byte)(Green + (255 - Green) * factor), (byte)(Blue + (255 - Blue) * factor), Alpha);
        }

        public Color WithAlpha(byte alpha) => new(Red, Green, Blue, alpha);
        public Color WithAlpha(float opacity) => new(Red, Green, Blue, (byte)Math.Round(Math.Clamp(opacity, 0, 1) * 255));

        public override bool Equals(object obj) => obj is Color c && c.Red == Red && c.Green == Green && c.Blue == Blue && c.Alpha == Alpha;
        public override int GetHashCode() => HashCode.Combine(Red, Green, Blue, Alpha);
        public static bool operator ==(Color a, Color b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(Color a, Color b) => !(a == b);

        public override string ToString() => Alpha == 255 ? $"#{Red:X2}{Green:X2}{Blue:X2}" : $"#{Red:X2}{Green:X2}{Blue:X2}{Alpha:X2}";
    }

    public static partial class Colors
    {
        public static Color White => new(255, 255, 255);
        public static Color Black => new(0, 0, 0);
        public static Color Transparent => new(255, 255, 255, 0);
        public static Color Red => new(255, 0, 0);
        public static Color Green => new(0, 128, 0);
        public static Color Yellow => new(255, 255, 0);
        public static Color Silver => new(192, 192, 192);
        public static Color Violet => new(238, 130, 238);
        public static Color Turquoise => new(64, 224, 208);
        public static Color Aquamarine => new(127, 255, 212);
        public static Color DarkOrange => new(255, 140, 0);
        public static Color Gray => new(128, 128, 128);
        public static Color Blue => new(0, 0, 255);
    }

    public static partial class ColorExtensions
    {
        /// <summary>The SkiaSharp colour of this colour.</summary>
        public static SkiaSharp.SKColor ToSKColor(this Color color) => color is null ? SkiaSharp.SKColors.Transparent : new SkiaSharp.SKColor(color.Red, color.Green, color.Blue, color.Alpha);
    }
}
