// Stand-in for Olive's extension methods on dates and time spans (OliveExtensions).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Olive
{
    public static partial class OliveExtensions
    {
        public static bool IsBefore(this DateTime time, DateTime other) => time < other;
        public static bool IsAfter(this DateTime time, DateTime other) => time > other;
        public static bool IsBeforeOrEqualTo(this DateTime time, DateTime other) => time <= other;
        public static bool IsAfterOrEqualTo(this DateTime time, DateTime other) => time >= other;

        public static bool IsInThePast(this DateTime time) => time < (time.Kind == DateTimeKind.Utc ? LocalTime.UtcNow : LocalTime.Now);

        public static bool IsInTheFuture(this DateTime time) => time > (time.Kind == DateTimeKind.Utc ? LocalTime.UtcNow : LocalTime.Now);

        public static System.Threading.Tasks.Task Delay(this TimeSpan span) => System.Threading.Tasks.Task.Delay(span);

        public static bool IsTodayOrFuture(this DateTime time) => time.Date >= (time.Kind == DateTimeKind.Utc ? LocalTime.UtcToday : LocalTime.Today);

        public static DateTime AddWeeks(this DateTime time, int weeks) => time.AddDays(7 * weeks);

        public static DateTime GetBeginningOfMonth(this DateTime time) => new(time.Year, time.Month, 1, 0, 0, 0, time.Kind);

        /// <summary>The start (Sunday) of the week the day is in.</summary>
        public static DateTime GetBeginningOfWeek(this DateTime time) => time.Date.AddDays(-(int)time.DayOfWeek);

        /// <summary>The last day of the month.</summary>
        public static DateTime GetEndOfMonth(this DateTime time) => time.GetBeginningOfMonth().AddMonths(1).AddDays(-1);

        /// <summary>Lets "await 300.Milliseconds()" wait for that long.</summary>
        public static System.Runtime.CompilerServices.TaskAwaiter GetAwaiter(this TimeSpan span) => System.Threading.Tasks.Task.Delay(span).GetAwaiter();

        public static DateTime EndOfDay(this DateTime time) => time.Date.AddDays(1).AddTicks(-1);

        public static int GetWeekOfYear(this DateTime time)
            => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);

        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static long ToUnixTime(this DateTime time)
            => new DateTimeOffset(time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time).ToUnixTimeSeconds();

        public static DateTime FromUnixTime(this long seconds) => DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime;
        public static DateTime FromUnixTime(this int seconds) => FromUnixTime((long)seconds);

        /// <summary>The time in the format, or empty where there is none.</summary>
        public static string ToString(this DateTime? time, string format) => time?.ToString(format) ?? string.Empty;

        public static DateTime ToLocal(this DateTime time) => time.Kind == DateTimeKind.Local ? time : time.ToLocalTime();

        public static DateTime? ToLocal(this DateTime? time) => time?.ToLocal();

        /// <summary>The span in words, its biggest parts first: "2 days and 3 hours" (precision = how many parts).</summary>
        public static string ToNaturalTime(this TimeSpan span, int precisionParts = 2, bool longForm = true)
        {
            span = span.Duration();
            var parts = new List<string>();
            void Add(int amount, string unit, string shortUnit)
            {
                if (amount > 0) parts.Add(longForm ? unit.ToCountString(amount) : amount + shortUnit);
            }

            var years = span.Days / 365;
            var months = span.Days % 365 / 30;
            var days = span.Days % 365 % 30;
            Add(years, "year", "y");
            Add(months, "month", "mo");
            Add(days, "day", "d");
            Add(span.Hours, "hour", "h");
            Add(span.Minutes, "minute", "m");
            Add(span.Seconds, "second", "s");

            var picked = parts.Take(Math.Max(1, precisionParts)).ToArray();
            return picked.Length <= 1 ? picked.FirstOrDefault() ?? string.Empty : picked.SkipLast(1).ToString(", ") + " and " + picked.Last();
        }

        /// <summary>How long ago (or from now) the time is, in words: "3 days ago", "in 2 hours".</summary>
        public static string ToTimeDifferenceString(this DateTime time, int precisionParts = 2)
        {
            var now = time.Kind == DateTimeKind.Utc ? LocalTime.UtcNow : LocalTime.Now;
            var difference = now - time;
            if (difference.Duration() < TimeSpan.FromSeconds(1)) return "now";
            var text = difference.ToNaturalTime(precisionParts);
            return difference > TimeSpan.Zero ? text + " ago" : "in " + text;
        }
    }
}
