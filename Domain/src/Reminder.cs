/*
 * Models daily study reminders, each tied to a stage of the day with a time of day and an enabled
 * state. The user's choices live in one string on the user record, as Stage:minutes entries joined
 * by "|". GetReminders merges that string over the six fixed stages and their default times, and
 * adds an enabled 18:00 Automatic reminder when none is enabled. Save writes the enabled entries
 * back and asks the session to reschedule.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    public class Reminder
    {
        public TimeSpan Time;
        public bool Enabled;
        public ReminderTime Stage;

        /// <summary>
        /// The time starts at the stage's default and Enabled starts false; GetReminders and Parse
        /// overwrite both.
        /// </summary>
        public Reminder(ReminderTime stage)
        {
            Stage = stage;
            Time = GetDefaultTime();
        }

        public static void TopUp() => Task.Delay(10.Seconds()).Then(DoTopUp).GetAwaiter();

        static Task DoTopUp()
        {
            // Rescheduling is skipped only when both checks hold: the stored reschedule stamp is
            // later than midnight today, and the stored badge number equals the outstanding review
            // count.
            if (LastRescheduled.Value() > DateTime.Today && LastBadgeNumber.Value() == ReviewCards.Outstanding.Value) return Task.CompletedTask;
            return UserSession.RescheduleRemindres();
        }

        public static DateTimeFlagFile LastRescheduled = new DateTimeFlagFile("LastRescheduled");

        public static Int32FlagFile LastBadgeNumber = new Int32FlagFile("LastBadgeNumber");


        /// <summary>
        /// Splits the stage name from PascalCase and hyphenates it, so SchoolWork gives
        /// school-work.png.
        /// </summary>
        public string Icon => Stage.ToString().ToLiteralFromPascalCase().ToLower().Replace(" ", "-") + ".png";

        public string Animation => Stage.ToString().ToLiteralFromPascalCase().ToLower().Replace(" ", "-") + ".json";

        /// <summary>
        /// Gives alternative wording for three stages; the other stages use Title.
        /// </summary>
        public string GetLegacyTitle()
        {
            switch (Stage)
            {
                case ReminderTime.SchoolWork: return "On my way to school/work";
                case ReminderTime.Wakeup: return "When I wake up in bed";
                case ReminderTime.Home: return "On my way back home";
                default: return Title;
            }
        }

        public string Title
        {
            get
            {
                switch (Stage)
                {
                    case ReminderTime.Wakeup: return "Just woke up";
                    case ReminderTime.Breakfast: return "Around breakfast";
                    case ReminderTime.SchoolWork: return "Way to work or school";
                    case ReminderTime.Lunch: return "Around lunchtime";
                    case ReminderTime.Home: return "Way back home";
                    case ReminderTime.Bed: return "In bed";
                    default: return "?";
                }
            }
        }

        /// <summary>
        /// Automatic and any other stage get midnight here; GetReminders sets the Automatic time to
        /// 18:00 itself.
        /// </summary>
        TimeSpan GetDefaultTime()
        {
            switch (Stage)
            {
                case ReminderTime.Wakeup: return 6.Hours();
                case ReminderTime.Breakfast: return 7.Hours();
                case ReminderTime.SchoolWork: return 8.Hours();
                case ReminderTime.Lunch: return 12.Hours();
                case ReminderTime.Home: return 16.Hours();
                case ReminderTime.Bed: return 21.Hours();
                default: return TimeSpan.Zero;
            }
        }

        public static Reminder[] GetCurrentReminders(User @this)
        {
            // Entries whose stage does not parse become null and are dropped, so malformed parts
            // of the string are ignored.
            return @this.ReminderTimes.OrEmpty().Split('|')
                   .Trim().Select(Parse)
                   .ExceptNull().ToArray();
        }

        public static Reminder[] GetReminders()
        {
            var result = new Reminder[]
            {
                new Reminder(ReminderTime.Wakeup),
                new Reminder(ReminderTime.Breakfast),
                new Reminder(ReminderTime.SchoolWork),
                new Reminder(ReminderTime.Lunch),
                new Reminder(ReminderTime.Home),
                new Reminder(ReminderTime.Bed),
            };

            // Each stored entry overrides its stage's default time and enables it. A stored
            // Automatic entry has no slot among the six and is ignored here.
            var current = GetCurrentReminders(UserSession.Current);
            foreach (var item in current)
            {
                var match = result.FirstOrDefault(v => v.Stage == item.Stage);
                if (match != null)
                {
                    match.Time = item.Time;
                    match.Enabled = true;
                }
            }

            // Because this reminder is marked enabled, saving the list writes it into
            // ReminderTimes too, where the merge above later ignores it.
            if (result.None(reminder => reminder.Enabled))
            {
                var automaticReminder = new Reminder(ReminderTime.Automatic) { Time = new TimeSpan(18, 0, 0), Enabled = true };
                result = result.Concat(automaticReminder).ToArray();
            }

            return result;
        }

        public static Reminder[] GetManualReminders()
        {
            // Drops the Automatic fallback, leaving the six day stages.
            return GetReminders().Except(x => x.Stage == ReminderTime.Automatic).ToArray();
        }

        public static readonly string[] Encouragements = new[]
        {
                "Let's make your English perfect!",
                "Speak English like a pro!",
                "You deserve to know more.",
                "Never stop learning.",
                "Learning is a journey, not a destination.",
                "To stop learning is to die.",
                "Learning something new is fun.",
                "Learning is the gateway to adventure.",
                "Learn from the masses, and then teach them.",
                "Grow old learning something new every day.",
                "Every day is a learning day.",
                "Love learning. Love life.",
                "A happier you is the you who learns something new.",
                "Embrace every learning opportunity.",
                "The more you learn, the more opportunities you have in life.",
                "Cherish every moment of learning.",
                "You'll feel better when you learn something new.",
                "We all feel better when we're learning.",
                "Learning is be a lifelong journey of discovery and growth.",
                "Keep learning. Keep living.",
                "When you learn, you change.",
                "The difference between you and a better you, is learning.",
                "Want to feel happier? Learn.",
                "Learning is the key to unlocking your potential.",
                "Love yourself. Educate yourself.",
                "Never say No to a learning opportunity.",
                "Your mind will look more beautiful when you learn.",
                "Education is not the filling of a pail, but the lighting of a fire.",
                "Every picture has been a learning opportunity.",
                "The more you learn, the more confident you become.",
                "Learning never exhausts the mind.",
                "Learning is the beginning of wealth.",
                "Learning is the key to success, and success is the key to happiness.",
                "The love of learning is the foundation of all knowledge.",
                "The more you learn, the more you can contribute to the world.",
                "Learning is the only thing that truly liberates the mind.",
                "Learn as if you'll live forever. ― Gandhi",
                "The more you learn, the more places you'll go.",
                "Learning is a treasure that will follow its owner everywhere.",
                "Education is the most powerful tool to change the world.",
                "Curiosity is the spark that drives learning.",
                "Learning is the greatest gift you can give to yourself and others."
        };

        public async Task Save()
        {
            // Starts from the merged list so that the other stages keep their stored state; only
            // this reminder's stage takes its Enabled and Time. With no match, as for Automatic,
            // the list is saved unchanged.
            var updated = GetReminders();
            var current = updated.FirstOrDefault(x => x.Stage == Stage);
            if (current != null)
            {
                current.Enabled = Enabled;
                current.Time = Time;
            }

            Save(updated);
            await UserSession.RescheduleRemindres();
        }

        static void Save(Reminder[] updated)
        {
            // Each enabled reminder is written through ToString, so Lunch at 12:30 becomes
            // Lunch:750, and the entries are joined by "|".
            UserSession.Current.ReminderTimes = updated.Where(v => v.Enabled).ToString("|");
        }

        public override string ToString() => this.Stage + ":" + this.Time.TotalMinutes;

        public static Reminder Parse(string text)
        {
            // The text before the first colon must name a ReminderTime, and the number after the
            // last colon is minutes, so Bed:1290 gives 21:30.
            var stage = text.Split(':').First().TryParseAs<ReminderTime>();
            if (!stage.HasValue) return null;
            var reminder = new Reminder(stage.Value);
            reminder.Time = text.Split(':').Last().FastToInt().Minutes();
            reminder.Enabled = true;
            return reminder;
        }

        public static TimeSpan[] GetTimes()
        {
            // Duplicate times across stages collapse, so two stages at 08:00 give one entry.
            return GetReminders().Where(x => x.Enabled).Select(x => x.Time).Distinct().Or(DateTime.Now.TimeOfDay).ToArray();
        }
    }
}
