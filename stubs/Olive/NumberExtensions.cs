// Stand-in for Olive's extension methods on numbers (OliveExtensions): time spans from numbers,
// limits, percentages, rounding, ordinals and sizes.
using System;
using System.Globalization;

namespace Olive
{
    public static partial class OliveExtensions
    {
        public static TimeSpan Milliseconds(this int value) => TimeSpan.FromMilliseconds(value);
        public static TimeSpan Milliseconds(this double value) => TimeSpan.FromMilliseconds(value);
        public static TimeSpan Seconds(this int value) => TimeSpan.FromSeconds(value);
        public static TimeSpan Seconds(this double value) => TimeSpan.FromSeconds(value);
        public static TimeSpan Minutes(this int value) => TimeSpan.FromMinutes(value);
        public static TimeSpan Minutes(this double value) => TimeSpan.FromMinutes(value);
        public static TimeSpan Hours(this int value) => TimeSpan.FromHours(value);
        public static TimeSpan Hours(this double value) => TimeSpan.FromHours(value);
        public static TimeSpan Days(this int value) => TimeSpan.FromDays(value);
        public static TimeSpan Days(this double value) => TimeSpan.FromDays(value);

        // LimitMin: the value, or the minimum where it is smaller; LimitMax: or the maximum where it is bigger.
        public static int LimitMin(this int value, int min) => Math.Max(value, min);
        public static long LimitMin(this long value, long min) => Math.Max(value, min);
        public static float LimitMin(this float value, float min) => Math.Max(value, min);
        public static double LimitMin(this double value, double min) => Math.Max(value, min);
        public static decimal LimitMin(this decimal value, decimal min) => Math.Max(value, min);
        public static int LimitMax(this int value, int max) => Math.Min(value, max);
        public static long LimitMax(this long value, long max) => Math.Min(value, max);
        public static float LimitMax(this float value, float max) => Math.Min(value, max);
        public static double LimitMax(this double value, double max) => Math.Min(value, max);
        public static decimal LimitMax(this decimal value, decimal max) => Math.Min(value, max);
        public static int LimitWithin(this int value, int min, int max) => value.LimitMin(min).LimitMax(max);
        public static long LimitWithin(this long value, long min, long max) => value.LimitMin(min).LimitMax(max);
        public static float LimitWithin(this float value, float min, float max) => value.LimitMin(min).LimitMax(max);
        public static double LimitWithin(this double value, double min, double max) => value.LimitMin(min).LimitMax(max);
        public static decimal LimitWithin(this decimal value, decimal min, decimal max) => value.LimitMin(min).LimitMax(max);

        /// <summary>What percent the value is of the total: 0 for a total of 0 where treatEmptyAsZero (else the
        /// plain division's infinity or NaN), rounded to the given number of decimals where roundTo is given.</summary>
        public static double AsPercentageOf(this double value, double total, bool treatEmptyAsZero = false, int? roundTo = null)
        {
            var result = total == 0 && treatEmptyAsZero ? 0 : value * 100.0 / total;
            return roundTo is int decimals ? Math.Round(result, decimals) : result;
        }

        public static double AsPercentageOf(this int value, int total, bool treatEmptyAsZero = false, int? roundTo = null)
            => AsPercentageOf((double)value, total, treatEmptyAsZero, roundTo);

        public static double AsPercentageOf(this int value, double total, bool treatEmptyAsZero = false, int? roundTo = null)
            => AsPercentageOf((double)value, total, treatEmptyAsZero, roundTo);

        public static decimal AsPercentageOf(this decimal value, decimal total, bool treatEmptyAsZero = false, int? roundTo = null)
        {
            var result = total == 0 && treatEmptyAsZero ? 0 : value * 100 / total;
            return roundTo is int decimals ? Math.Round(result, decimals) : result;
        }

        public static double RoundDownToNearest(this double value, double step) => step == 0 ? value : Math.Floor(value / step) * step;
        public static double RoundUpToNearest(this double value, double step) => step == 0 ? value : Math.Ceiling(value / step) * step;
        public static float RoundDownToNearest(this float value, float step) => (float)RoundDownToNearest((double)value, step);
        public static float RoundUpToNearest(this float value, float step) => (float)RoundUpToNearest((double)value, step);
        public static int RoundDownToNearest(this int value, int step) => (int)RoundDownToNearest((double)value, step);
        public static int RoundUpToNearest(this int value, int step) => (int)RoundUpToNearest((double)value, step);
        public static decimal RoundDownToNearest(this decimal value, decimal step) => step == 0 ? value : Math.Floor(value / step) * step;
        public static decimal RoundUpToNearest(this decimal value, decimal step) => step == 0 ? value : Math.Ceiling(value / step) * step;

        /// <summary>1st, 2nd, 3rd, 4th, 11th, 21st...</summary>
        public static string ToOrdinal(this int number)
        {
            var suffix = (number % 100) is 11 or 12 or 13 ? "th" : (number % 10) switch { 1 => "st", 2 => "nd", 3 => "rd", _ => "th" };
            return number + suffix;
        }

        /// <summary>A size in bytes as "12.5 MB" and the like.</summary>
        public static string ToFileSizeString(this long bytes, int decimals = 1)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double size = bytes;
            var unit = 0;
            while (size >= 1024 && unit < units.Length - 1) { size /= 1024; unit++; }
            return Math.Round(size, decimals).ToString(CultureInfo.InvariantCulture) + " " + units[unit];
        }
    }
}
