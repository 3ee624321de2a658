using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble.Device;

namespace Domain
{
    /// <summary>
    /// Schedules the local notifications of the user's reminder times (Reminder.GetTimes): one a day
    /// for the next ten days at each time, replacing the ones scheduled before.
    /// </summary>
    static class Reminders
    {
        const int Days = 10, MaxTimes = 7;

        public static async Task Reschedule()
        {
            // Recorded before the permission check, so a refused permission still counts as today's
            // reschedule.
            Reminder.LastRescheduled.Set(DateTime.Now);
            Reminder.LastBadgeNumber.Set(ReviewCards.Outstanding.Value);

            if (!await Zebble.Device.Permission.LocalNotification.IsRequestGranted().ConfigureAwait(false)) return;

            await CancelNotifications();

            // Only the automatic reminder means the user chose no time, so it is sent with a low
            // priority.
            var priority = Reminder.GetReminders().Any(x => x.Stage == ReminderTime.Automatic) ? -2 : 0;
            var due = Reminder.LastBadgeNumber.Value();
            var notificationId = 0;

            foreach (var time in Reminder.GetTimes().Take(MaxTimes))
            {
                // A time already passed today starts tomorrow.
                var next = DateTime.Today.Add(time);
                if (next <= DateTime.Now) next = next.AddDays(1);

                for (var day = 0; day < Days; day++)
                {
                    try
                    {
                        await Zebble.Device.LocalNotification.Schedule("SolveRio Reminder",
                            $"{due} words to review.".OnlyWhen(due > 1).Or("It's time to learn!") + " " + Reminder.Encouragements.PickRandom(),
                            next.AddDays(day), $"{++notificationId}", true, null, priority);
                    }
                    catch (Exception ex) { Log.For(typeof(Reminders)).Warning("Schedule notification: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Cancels every id that Reschedule may have given.
        /// </summary>
        static async Task CancelNotifications()
        {
            try
            {
                for (var id = 1; id <= MaxTimes * Days; id++)
                    await Zebble.Device.LocalNotification.Cancel($"{id}");
            }
            catch (Exception ex) { Log.For(typeof(Reminders)).Warning("Cancel notifications: " + ex.Message); }
        }
    }
}
