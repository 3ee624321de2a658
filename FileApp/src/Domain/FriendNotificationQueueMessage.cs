/*
 * Message for the "seen" queue, carrying one notification key.
 */
namespace Domain
{
    class FriendNotificationQueueMessage : QueueMessage, IFriendSeenMessage
    {
        public override string QueueName() => "seen";
        public string Key { get; set; }
    }
}
