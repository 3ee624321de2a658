/*
 * Per-day facade: every property access builds a DailyStat for the local date, so counts and word
 * lists are scoped to today. Actions keeps word states in memory under "date|word text" keys.
 * Decide always overwrites the state, while LookedUp only fills an absent key, so a word decided
 * earlier today is never downgraded to looked up.
 */
using System;
using System.Collections.Generic;
using Olive;

namespace Domain;

public class Today
{
    static DailyStat Stat => new(DateTime.Today);

    public static readonly Dictionary<string, WordActionToday> Actions = [];

    public static int WatchedAds
    {
        get => Stat.WatchedAds.Value();
        set => Stat.WatchedAds.Set(value);
    }

    public static MultiFlagFile Remembered => Stat.Remembered;
    public static MultiFlagFile Learnt => Stat.Learnt;
    public static MultiFlagFile ChallengesReview => Stat.ChallengesReview;

    public static void Decide(Word word)
    {
        var key = DateTime.Today.ToString() + "|" + word?.Text;
        Actions[key] = WordActionToday.Decided;
    }

    public static void LookedUp(Word word)
    {
        var key = DateTime.Today.ToString() + "|" + word?.Text;
        if (Actions.LacksKey(key))
            Actions[key] = WordActionToday.LookedUp;
    }

    /// <summary>
    /// True when the word was looked up today and not decided on after.
    /// </summary>
    public static bool DidLookUp(Word word) => Actions.GetOrDefault(DateTime.Today.ToString() + "|" + word?.Text) == WordActionToday.LookedUp;
}
