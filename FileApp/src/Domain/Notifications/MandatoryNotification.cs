using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain.Notifications
{
    /// <summary>
    /// A message the app shows on the home page (and once as a local notification) until the user
    /// acts on it or dismisses it. The Id tells it apart; dismissals are kept in the user's file.
    /// </summary>
    abstract class MandatoryNotification
    {
        public abstract string Id { get; }
        public virtual string Title => "SolveRio";
        public abstract string Text { get; }
        public abstract string ActionText { get; }
        public virtual string IconPath => null;
        public virtual Alignment TextAlignment => Alignment.Left;

        /// <summary>
        /// False for a notification that shows only in the app.
        /// </summary>
        public virtual bool SendNotification => true;

        public abstract Task OnTapped();

        public virtual Task<bool> IsRelevant(User user) => Task.FromResult(!IsDismissed(user));

        bool IsDismissed(User user) => user.DismissedNotifications.OrEmpty().Split('|').Contains(Id);

        public void MarkAsDismissed()
        {
            var user = UserSession.Current;
            if (IsDismissed(user)) return;
            user.DismissedNotifications = user.DismissedNotifications.OrEmpty().Split('|').Trim().Concat(Id).ToString("|");
            UserSession.SaveUserFile();
        }
    }

    /// <summary>
    /// A notification that is relevant only between its start and end times.
    /// </summary>
    abstract class WindowedMandatoryNotification : MandatoryNotification
    {
        protected abstract DateTime StartTime { get; }
        protected abstract DateTime EndTime { get; }

        public override async Task<bool> IsRelevant(User user) =>
            await base.IsRelevant(user) && DateTime.Now >= StartTime && DateTime.Now <= EndTime;
    }

    static class MandatoryNotifications
    {
        /// <summary>
        /// Every notification, the most important first.
        /// </summary>
        public static readonly MandatoryNotification[] Notifications = { new NoReminders(), new NoBirthYear(), new Instagram() };

        /// <summary>
        /// The first notification still relevant to the user, or null.
        /// </summary>
        public static async Task<MandatoryNotification> GetNextNotification(User user)
        {
            foreach (var item in Notifications)
                if (await item.IsRelevant(user)) return item;

            return null;
        }
    }
}
