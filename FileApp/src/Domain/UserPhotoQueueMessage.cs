/*
 * Queue message carrying a base64 photo for upload, tagged with the current session's user ID.
 */
namespace Domain;

class UserPhotoQueueMessage : QueueMessage
{
    public UserPhotoQueueMessage(string fileBase64)
    {
        // The current session must be a UserInfo, or this cast throws.
        UserId = ((UserInfo)UserSession.Current).UserId;
        PhotoBase64 = fileBase64;
    }

    public string UserId { get; set; }
    public string PhotoBase64 { get; set; }

    public override string QueueName() => "user-photo-upload";
}
