/*
 * Keeps per-day counts in named string flag files, each stored as today's OLE Automation date, a
 * colon and the count.
 */
using System;
using Olive;

namespace Domain
{
    /// <summary>
    /// This class is used to track seen cards today
    /// </summary>
    class DailyCounter : StringFlagFile
    {
        public static DailyCounter MediaSeen = new DailyCounter("MediaSeenToday");
        public static DailyCounter ChallengeCards = new DailyCounter("ChallengeCardsSeenToday");
        public static DailyCounter WritingTips = new DailyCounter("WritingTipsToday");
        public DailyCounter(string name) : base(name, null) { }

        public int Today
        {
            // A value saved on an earlier day keeps its date prefix, so it fails to parse and
            // reads as 0.
            get => Value().OrEmpty().TrimStart(DateTime.Today.ToOADate() + ":").TryParseAs<int>() ?? 0;
            set => Set(DateTime.Today.ToOADate() + ":" + value);
        }
    }
}
