/*
 * Lists the daily-goal presets, each pairing minutes per day with a yearly word target, and finds
 * the active one by the session's minutes setting.
 */
namespace Domain
{
    using System.Linq;

    class GoalSetting
    {
        public string Title;
        public int Time;
        public int Range;

        /// <summary>
        /// Null when no preset's Time equals the session value; All builds new instances on every
        /// read, so each call returns a fresh object.
        /// </summary>
        public static GoalSetting Current => All.FirstOrDefault(x => x.Time == UserSession.Current.GoalMinsPerDay);
        public GoalSetting() : this("Regular", 10, 1100) { }

        public GoalSetting(string title, int time, int range)
        {
            Title = title;
            Time = time;
            Range = range;
        }

        public static GoalSetting[] All => new[]
        {
            new GoalSetting("Casual", 5, 600),
            new GoalSetting(),
            new GoalSetting("Serious", 15, 1500),
            new GoalSetting("Champion", 20, 1800),
            new GoalSetting("Shakespeare", 30, 2500),
        };

        public string Daily => Time + " min / day";
        public string Description => $"{Range} words / year";
    }
}
