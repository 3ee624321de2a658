/*
 * Loads friend notifications from the server into the shared Current stream. It then sends one
 * seen message per notification without waiting for the sends.
 */
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    class NotificationsService : DataStream<FriendNotification>
    {
        public static NotificationsService Current = new NotificationsService();

        protected override async Task DoLoad()
        {
            // Errors are swallowed here, so the base Refresh never logs them.
            try { await LoadFromServer(); }
            catch { }
        }

        async Task LoadFromServer()
        {
            var result = await Domain.FriendshipApis.GetNotifications();
            // A null reply keeps the previous items and sends nothing.
            if (result == null) return;

            Items.Set(result);
            SendSeenMessages();
        }

        void SendSeenMessages()
        {
            Items.Value.DoAsync(x => new FriendNotificationQueueMessage { Key = x.Key }.Send()).GetAwaiter();
        }
    }
}
