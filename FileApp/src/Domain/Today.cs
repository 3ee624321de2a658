/*
 * Gives static access to today's daily stats, building a new DailyStat for the current date on
 * every access. It also keeps an in-memory record of what was done with each word today, keyed by
 * the date text and the word's text.
 */
using Olive;
using System.Collections.Generic;
using Zebble;

namespace Domain
{
    class Today
    {
        public static readonly Dictionary<string, WordActionToday> Actions = new Dictionary<string, WordActionToday>();

        static DailyStat Stat => new DailyStat(LocalTime.Today);

        public static int WatchedAds { get => Stat.WatchedAds.Value(); set => Stat.WatchedAds.Set(value); }
        public static MultiFlagFile Remembered => Stat.Remembered;
        public static MultiFlagFile Learnt => Stat.Learnt;
        public static MultiFlagFile ChallengesReview => Stat.ChallengesReview;

        public static void Decide(Word word)
        {
            var key = LocalTime.Today.ToString() + "|" + word?.Text;
            Actions[key] = WordActionToday.Decided;
        }

        public static void LookedUp(Word word)
        {
            var key = LocalTime.Today.ToString() + "|" + word?.Text;

            // A look-up never overwrites an existing entry, while Decide overwrites LookedUp, so
            // Decided wins for the day.
            if (Actions.LacksKey(key))
                Actions[key] = WordActionToday.LookedUp;
        }
    }
}
