/*
 * Manages the user's daily study reminders: six preset times of day, each with a default hour.
 * Enabled entries are stored on the session as a "|"-separated list of Stage:minutes strings.
 * GetReminders rebuilds the presets, overlays the stored entries and adds an enabled 18:00
 * automatic reminder when none is enabled. Save writes the list back, and Reschedule turns each
 * distinct enabled time into ten days of local notifications, replacing earlier ones. TopUp
 * reschedules at most once a day unless the badge number changed.
 */
using Newtonsoft.Json.Linq;
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI;
using Zebble;
using Zebble.Device;

namespace Domain
{
    class Reminder
    {
        /// <summary>
        /// Persisted flags; TopUp compares them with today and the current badge number to decide
        /// whether to reschedule.
        /// </summary>
        static DateTimeFlagFile LastRescheduled = new("LastRescheduled");
        static Int32FlagFile LastBadgeNumber = new("LastBadgeNumber");

        public TimeSpan Time;
        public bool Enabled;
        public ReminderTime Stage;
        /// <summary>
        /// Set as a side effect of every GetReminders call and read by Reschedule to choose the
        /// last argument of each notification.
        /// </summary>
        static bool JustAutomaticReminder;

        static readonly string[] Encouragements =
        {
            "Let's make your English perfect!",
            "Speak English like a pro!",
            "You deserve to know more.",

            // Passion and love for learning
            "Never stop learning.",
            @"Learning is a journey, not a destination. - Confucius",
            "To stop learning is to die.",
            "Learning something new is fun.",
            "Learning is the gateway to adventure.",
            "Learn from the masses, and then teach them.",
            "Grow old learning something new every day.",
            "Every day is a learning day.",
            "Love learning. Love life.",
            "A happier you is the 'you' who learns something new.",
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

            // Recognition of benefits of learning
            "The more you learn, the more confident you become.",
            "Learning never exhausts the mind. - da Vinci",
            "Learning is the beginning of wealth. - Jim Rohn",
            "Learning is the key to success, and success is the key to happiness.",
            "The love of learning is the foundation of all knowledge.",
            "The more you learn, the more you can contribute to the world.",
            "Learning is the only thing that truly liberates the mind.",
            "Learn as if you'll live forever. ― Gandhi",
            "The more you learn, the more places you'll go. - Dr. Seuss",
            "Learning is a treasure that will follow its owner everywhere.",
            "Education is the most powerful tool to change the world. - Nelson Mandela",
            "Curiosity is the spark that drives learning.",
            "Learning is the greatest gift you can give to yourself and others."
        };

        public Reminder(ReminderTime stage) : base()
        {
            Stage = stage;
            Time = GetDefaultTime();
        }

        /// <summary>
        /// Runs after a ten-second delay and is not awaited, so callers don't wait for
        /// rescheduling.
        /// </summary>
        internal static void TopUp() => Task.Delay(10.Seconds()).Then(DoTopUp).RunInParallel();

        static Task DoTopUp()
        {
            // Skips when the last reschedule happened after midnight today and the badge number is
            // unchanged.
            if (LastRescheduled.Value() > LocalTime.Today && LastBadgeNumber.Value() == StartUp.BadgeNumber)
                return Task.CompletedTask;

            return Reschedule();
        }

        public string Icon => Stage.ToString().ToLiteralFromPascalCase().ToLower().Replace(" ", "-") + ".png";
        public string Animation => Stage.ToString().ToLiteralFromPascalCase().ToLower().Replace(" ", "-") + ".json";

        public string GetLegacyTitle()
        {
            // Only three stages have their own titles here; the rest fall back to Title, and
            // ReviveLegacySettings matches stored JSON titles against this value.
            return Stage switch
            {
                ReminderTime.OnMyWayToSchool => "On my way to school/work",
                ReminderTime.WakeUp => "When I wake up in bed",
                ReminderTime.OnMyWayBackHome => "On my way back home",
                _ => Title
            };
        }

        public string Title
        {
            get
            {
                return Stage switch
                {
                    ReminderTime.WakeUp => "Just woke up",
                    ReminderTime.Breakfast => "Around breakfast",
                    ReminderTime.OnMyWayToSchool => "Way to work or school",
                    ReminderTime.Lunch => "Around lunchtime",
                    ReminderTime.OnMyWayBackHome => "Way back home",
                    ReminderTime.Sleep => "In bed",
                    _ => "?"
                };
            }
        }

        TimeSpan GetDefaultTime()
        {
            // AutomaticReminder and any unlisted stage get TimeSpan.Zero; GetReminders sets the
            // automatic reminder to 18:00 itself.
            return Stage switch
            {
                ReminderTime.WakeUp => 6.Hours(),
                ReminderTime.Breakfast => 7.Hours(),
                ReminderTime.OnMyWayToSchool => 8.Hours(),
                ReminderTime.Lunch => 12.Hours(),
                ReminderTime.OnMyWayBackHome => 16.Hours(),
                ReminderTime.Sleep => 21.Hours(),
                _ => TimeSpan.Zero
            };
        }

        /// <summary>
        /// Retrieves the old reminders from previous versions of SolveRio and sets them to the database.
        /// </summary>
        public static void ReviveLegacySettings()
        {
            try
            {
                var file = Device.IO.File("Reminders.json");
                if (!file.Exists() || file.Length == 0) return;

                var reminders = GetReminders();
                var savedReminders = file.FromJson<JObject[]>();

                foreach (var saved in savedReminders)
                {
                    // Entries whose title matches no reminder are ignored; a missing key makes
                    // ToString throw, which lands in the catch.
                    var reminder = reminders.FirstOrDefault(v => v.GetLegacyTitle() == saved["Title"].ToString());
                    if (reminder is null) continue;
                    reminder.Time = TimeSpan.Parse(saved["Time"].ToString());
                    reminder.Enabled = saved["Enabled"].ToString().To<bool>();
                }

                Save(reminders);
                // The file is deleted only after a successful save, so a failure leaves it for the
                // next attempt.
                file.Delete();
            }
            catch
            {
                Log.For<Reminder>().Warning("Failed to Load Reminder from JSON");
            }
        }

        public static Reminder[] GetReminders()
        {
            Reminder[] reminders = {
            new Reminder(ReminderTime.WakeUp),
            new Reminder(ReminderTime.Breakfast),
            new Reminder(ReminderTime.OnMyWayToSchool),
            new Reminder(ReminderTime.Lunch),
            new Reminder(ReminderTime.OnMyWayBackHome),
            new Reminder(ReminderTime.Sleep) };

            // The session string looks like "WakeUp:360|Lunch:720"; unparseable entries become
            // null and are dropped.
            var savedReminders = UserSession.Current.ReminderTimes.OrEmpty().Split('|').Trim().Select(Parse).ExceptNull().ToArray();

            foreach (var saved in savedReminders)
            {
                var current = reminders.FirstOrDefault(v => v.Stage == saved.Stage);
                // Stored stages with no preset, such as AutomaticReminder, are skipped.
                if (current is null) continue;
                current.Time = saved.Time;
                current.Enabled = true;
            }

            // With no preset enabled, an enabled AutomaticReminder at 18:00 is appended, so some
            // reminder always exists.
            if (reminders.None(presetReminder => presetReminder.Enabled))
            {
                var automaticReminder = new Reminder(ReminderTime.AutomaticReminder)
                {
                    Time = new TimeSpan(18, 0, 0),
                    Enabled = true
                };
                reminders = reminders.Concat(automaticReminder).ToArray();
            }

            JustAutomaticReminder = reminders.Any(r => r.Stage == ReminderTime.AutomaticReminder);

            return reminders;
        }

        public async Task Save()
        {
            var reminders = GetReminders();
            // Works on a freshly loaded list and matches by Stage, so only this reminder's Enabled
            // and Time change before saving.
            var reminder = reminders.FirstOrDefault(x => x.Stage == Stage);

            if (reminder is not null)
            {
                reminder.Enabled = Enabled;
                reminder.Time = Time;
            }

            Save(reminders);
            await Reschedule();
        }

        /// <summary>
        /// Keeps only enabled reminders, each written through ToString, so Lunch at 12:00 becomes
        /// "Lunch:720"; disabling a reminder removes it from the string.
        /// </summary>
        static void Save(Reminder[] updated) => UserSession.Current.ReminderTimes = updated.Where(v => v.Enabled).ToString("|");

        public static async Task Reschedule()
        {
            // The timestamp and badge number are recorded before the permission check, so TopUp
            // treats a denied permission as done for today.
            LastRescheduled.Set(LocalTime.Now);
            LastBadgeNumber.Set(UI.StartUp.BadgeNumber.GetValueOrDefault());

            if (!await Permission.LocalNotification.IsRequestGranted().ConfigureAwait(false))
                return;

            // Earlier notifications are cleared first so ids can restart from 1.
            await CancelNotifications();
            var notificationId = 0;

            // GetTimes calls GetReminders, which also refreshes JustAutomaticReminder before the
            // Schedule calls below read it.
            foreach (var time in GetTimes())
            {
                var next = LocalTime.Today.Add(time);
                // A time already past today starts tomorrow: 07:00 checked at 09:30 first fires
                // tomorrow at 07:00.
                if (next <= LocalTime.Now) next = next.AddDays(1);

                // Ten daily notifications per distinct time, with consecutive ids; at most six
                // distinct times gives ids 1 to 60, within the range CancelNotifications clears.
                for (var day = 0; day < 10; day++)
                {
                    try
                    {
                        // The body shows the review count only when it is above one, otherwise a
                        // generic prompt, followed by a random encouragement; each failed schedule
                        // is skipped on its own.
                        await Device.LocalNotification.Schedule(
                            "SolveRio Reminder",
                            $"{LastBadgeNumber.Value()} words to review.".OnlyWhen(LastBadgeNumber.Value() > 1).Or("It's time to learn!") +
                                " " + PickAnEncouragement(),
                            next.AddDays(day),
                            $"{++notificationId}",
                            true,
                            null,
                            JustAutomaticReminder ? -2 : 0);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Uses the time's TotalMinutes, so Breakfast at 07:00 gives "Breakfast:420", the format
        /// Parse reads back.
        /// </summary>
        public override string ToString() => Stage.ToString() + ":" + Time.TotalMinutes;

        public static Reminder Parse(string text)
        {
            // An unknown stage name yields null, which callers drop with ExceptNull.
            var stage = text.Split(':').First().TryParseAs<ReminderTime>();
            if (!stage.HasValue) return null;

            // The last colon-separated part is read as minutes, so "Lunch:720" gives 12:00.
            return new Reminder(stage.Value)
            {
                Time = text.Split(':').Last().FastToInt().Minutes(),
                Enabled = true
            };
        }

        public static string UserSessionReminderToString()
        {
            // Lists only the stored times, such as "07:00, 12:00", without the presets or the
            // automatic reminder.
            return UserSession.Current.ReminderTimes.OrEmpty().Split('|').Trim().Select(Reminder.Parse).ExceptNull().Select(v => $"{v.Time:hh\\:mm}").ToString(", ");
        }

        public static string PickAnEncouragement() => Encouragements.PickRandom();

        #region Private

        /// <summary>
        /// Distinct, so two reminders at the same time share one series of notifications.
        /// </summary>
        static TimeSpan[] GetTimes() => GetReminders().Where(x => x.Enabled).Select(x => x.Time).Distinct().ToArray();

        static async Task CancelNotifications()
        {
            try
            {
                var id = 0;
                // Clears ids 1 to 66 (six groups of eleven); a single failed Cancel ends the loop
                // and skips the remaining ids.
                for (var time = 0; time < 6; time++)
                    for (var i = 0; i <= 10; i++)
                        await Device.LocalNotification.Cancel($"{++id}");
            }
            catch (Exception ex)
            {
                Log.For<Reminder>().Warning("Cancel Notifications: " + ex.ToLogString());
            }
        }

        #endregion
    }
}
