/*
 * The themed properties pick a light or dark value through Themed, which checks Session.IsDark on
 * every read, so a colour a caller stores keeps the theme of that moment. The fixed colours are
 * parsed once, when the class is first used, and the themed ones draw on several of them: for
 * example, Background gives White (#FFFFFF) in the light theme and Black (#121212) in the dark
 * theme.
 */
using System.Runtime.CompilerServices;
using Zebble;

namespace Domain
{
    /// <summary>
    /// The app's palette. The background, text and inverted colours follow the theme each time they
    /// are read; the others are fixed, and OrIfDark picks a replacement for the dark theme.
    /// </summary>
    public static class SolveRioColors
    {
        /// <summary>
        /// Read anew at each call; nothing here caches a result per theme.
        /// </summary>
        static bool IsDark => Session.IsDark.Value;

        static Color Themed(Color light, Color dark) => IsDark ? dark : light;

        /// <summary>
        /// The colour itself in the light theme, the given one in the dark theme. File and line say
        /// where it was asked for.
        /// </summary>
        public static Color OrIfDark(this Color light, Color dark, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) => Themed(light, dark);

        public static Color Background => Themed(White, Black);
        /// <summary>
        /// The light side is a hex string, turned into a Color at each read.
        /// </summary>
        public static Color Background2 => Themed("#F7F9FC", Dark2);
        public static Color Background3 => Themed(Light2, Dark4);
        public static Color BackstageBackground => Themed(Light2, Black);
        /// <summary>
        /// In the dark theme, text takes Light2 (#EFF2F8), the light theme's background colour.
        /// </summary>
        public static Color Text => Themed("#333333", Light2);
        public static Color Inverted => Themed(Black, White);
        public static Color InvertedText => Themed(White, Black);

        /// <summary>
        /// These are set once and never follow the theme; several names hold the same value, e.g.
        /// Grape and Violet6 are both #641C93, and Shade1 equals the light Text.
        /// </summary>
        public static readonly Color Transparent = Colors.Transparent;
        public static readonly Color White = "#FFFFFF", White2 = "#F7F7F7";
        public static readonly Color Black = "#121212", Black3 = "#1F1F1F", Black4 = "#232323";

        public static readonly Color Turquoise = "#32BDD2", Turquoise2 = "#52BECC", Turquoise3 = "#33AFC8";
        public static readonly Color Violet = "#AE24F6", Violet2 = "#C1A4D4", Violet3 = "#8349A9", Violet6 = "#641C93", Violet7 = "#755985", Violet8 = "#9C88A8";
        public static readonly Color Grape = "#641C93", Grape2 = "#3A1251", Grape3 = "#8349A9", Grape4 = "#755985", GrapeLight = "#C1A4D4";
        public static readonly Color Eggplant = "#3A1251", Eggplant2 = "#555C7A", Eggplant3 = "#755985", Eggplant6 = "#9C88A8", Eggplant7 = "#291534";
        public static readonly Color BrandGreen = "#52BECC", BrandGreen1 = "#1B525B", HappyGreen = "#00D49C";
        public static readonly Color Red = "#FF005C", Yellow = "#F1B73C", Cobalt = "#2C69C5";

        public static readonly Color Cloud = "#D9DDED", TintedFrame = "#F7E9FE";
        public static readonly Color Frame = "#EFF2F8", Frame3 = "#E1E1E1", Frame4 = "#D3D6E1", Frame5 = "#CCCFDE", Frame6 = "#DDE2F9", Frame7 = "#BAC3DA";
        /// <summary>
        /// Light2 is the light side of Background3 and BackstageBackground, and equals Frame.
        /// </summary>
        public static readonly Color Light1 = "#F9F9FB", Light2 = "#EFF2F8", Light3 = "#D9DDED";
        public static readonly Color Shade1 = "#333333", Shade2 = "#2C2C2C";
        /// <summary>
        /// Dark2 and Dark4 are the dark sides of Background2 and Background3.
        /// </summary>
        public static readonly Color Dark1 = "#121212", Dark2 = "#191919", Dark4 = "#232323", Dark5 = "#2C2C2C", Dark6 = "#4E4F54";
        public static readonly Color DarkDE = "#464646", DarkE = "#1F1F1F", DarkF = "#505050", DarkJ = "#595959";
        public static readonly Color Grey = "#989898", Grey2 = "#BFBFBF", Grey3 = "#ACACAC", Grey4 = "#464646", Grey5 = "#737373";

        public static readonly Color Text2 = "#29304F", Text3 = "#595959", Text4 = "#737373", Text5 = "#828BAA", Text6 = "#909090", Text7 = "#4E4F54";
        public static readonly Color FaintText = "#ACACAC", FaintText2 = "#989898", FaintText4 = "#BFBFBF";
        public static readonly Color TintBlack = "#00000080", TintBlack2 = "#00000040", TintBlack4 = "#000000B3";
    }
}
