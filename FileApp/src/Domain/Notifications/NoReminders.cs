/*
 * Mandatory prompt to choose reminder times, active from one day after signup until a year after,
 * and only for users with AskForReminder set. Tapping it opens the reminder times page.
 */
using Olive;
using System.Threading.Tasks;
using VM.Pages;

namespace Domain.Notifications
{
    class NoReminders : WindowedMandatoryNotification
    {
        /// <summary>
        /// Read once when the type is initialized, so the Id keeps that week even if the date
        /// changes while the process runs.
        /// </summary>
        static readonly System.DateTime Today = System.DateTime.Today;

        protected override System.DateTime StartTime => UserSession.Current.DateAdded.AddDays(1);

        protected override System.DateTime EndTime => UserSession.Current.DateAdded.AddYears(1);

        public override string Id => $"NR_{Today.Year}.{Today.GetWeekOfYear()}";

        public override string Text => "Choose what time is best to remind you for learning.";

        public override string ActionText => "Select";

        public override Task OnTapped() => ReminderTimes.Launch(true, false);

        public override async Task<bool> IsRelevant(User user) => await base.IsRelevant(user) && user.AskForReminder;
    }
}
