/*
 * Defines the app's named colours from hex strings: dark greys, greens, red, khaki, a blue named
 * Purple and a light horizontal gradient background. Colours are reached through static members.
 */
using Zebble;

namespace Domain
{
    static class SolverioColors
    {
        public static readonly Color Black = "#121212";
        public static readonly Color DarkA = "#1f1f1f";
        public static readonly Color DarkB = "#2c2c2c";
        public static readonly Color DarkC = "#464646";
        public static readonly Color DarkD = "#505050";

        /// <summary>
        /// Resolves to BrandGreen in either theme.
        /// </summary>
        public static Color Highlight => UI.UIContext.IsDark() ? BrandGreen : BrandGreen;

        public static readonly Color DarkGreen = "#197782";
        public static readonly Color HappyGreen = "#00d49c";
        public static readonly Color BrandGreen = "#52becc";
        public static readonly Color Red = "#ff005c";
        public static readonly Color Khaki = "#F1B73C";
        public static readonly Color Purple = "#0385b6";

        public static readonly Color BackgroundBottom = "#DDF3F6";
        /// <summary>
        /// A horizontal gradient from "#F9FDFD" to BackgroundBottom.
        /// </summary>
        public static readonly Color SmokeWhite = new GradientColor("#F9FDFD", BackgroundBottom, 35, GradientColor.Direction.Horizontal);
    }
}
