/*
 * Wraps a base64-encoded photo in a message for the "shared-content" queue, stamped at
 * construction with the current session's user id.
 */
using Olive;

namespace Domain
{
    class ShareContentQueueMessage : QueueMessage
    {
        public string UserId { get; set; }
        public string PhotoBase64 { get; set; }
        
        public ShareContentQueueMessage(string photoBase64)
        {
            this.UserId = UserSession.Current.UserId;
            this.PhotoBase64 = photoBase64;
        }

        public override string QueueName() => "shared-content";
    }
}
