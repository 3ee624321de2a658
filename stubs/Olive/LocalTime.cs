// Stand-in for Olive's LocalTime: the clock the app reads, which a test can fix with RedefineNow.
using System;

namespace Olive
{
    public static class LocalTime
    {
        static Func<DateTime> NowProvider;

        /// <summary>From now on, Now (and the other times) come from the given function.</summary>
        public static void RedefineNow(Func<DateTime> now) => NowProvider = now;

        public static DateTime Now => NowProvider?.Invoke() ?? DateTime.Now;

        public static DateTime UtcNow => NowProvider == null ? DateTime.UtcNow : Now.ToUniversalTime();

        public static DateTime Today => Now.Date;

        public static DateTime UtcToday => UtcNow.Date;
    }
}
