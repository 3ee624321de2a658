/*
 * Defines the fixed set of daily study goals, each pairing minutes per day with a yearly word
 * target, and finds the one that matches the current user's chosen minutes.
 */
using Olive;
using System.Linq;

namespace Domain
{
    class GoalSetting
    {
        public string Title;
        public int Time, Range;

        /// <summary>
        /// Null when the user's GoalMinsPerDay matches none of 5, 10, 15, 20 or 30.
        /// </summary>
        public static GoalSetting Current => All.FirstOrDefault(x => x.Time == UserSession.Current.GoalMinsPerDay);

        public GoalSetting() : this("Regular", time: 10, range: 1100) { }

        public GoalSetting(string title, int time, int range)
        {
            Title = title;
            Time = time;
            Range = range;
        }

        /// <summary>
        /// A new array of new objects is built on every read.
        /// </summary>
        public static GoalSetting[] All => new GoalSetting[] {
            new GoalSetting("Casual", time: 5, range: 600),
            new GoalSetting(),
            new GoalSetting("Serious", time: 15, range: 1500),
            new GoalSetting("Champion", time: 20, range:  1800 ),
            new GoalSetting("Shakespeare", time: 30, range: 2500) };

        /// <summary>
        /// Example: a Time of 15 gives "15 min / day".
        /// </summary>
        public string Daily => Time + " min / day";

        public string Description => $"{Range} words / year";
    }
}
