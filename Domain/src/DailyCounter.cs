/*
 * Keeps a per-day count in a named string flag, stored as today's OLE Automation date, a colon and
 * the count, so a value saved under another date reads back as 0.
 */
using Olive;
using System;
using System.Collections.Generic;

namespace Domain;

public class DailyCounter : StringFlagFile
{
    public DailyCounter(string name) : base(name) { }

    public int Today
    {
        get => Value()?.TrimStart(DateTime.Today.ToOADate().ToString() + ":")
                      .TryParseAs<int>()
                      .GetValueOrDefault() ?? 0;
        set => Set(DateTime.Today.ToOADate().ToString() + ":" + value);
    }

    public static DailyCounter MediaSeen = new("MediaSeenToday");
    public static DailyCounter ChallengeCards = new("ChallengeCardsSeenToday");
    public static DailyCounter WritingTips = new("WritingTipsToday");
}
