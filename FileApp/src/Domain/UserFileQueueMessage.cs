/*
 * Queue message pairing a user ID with a file name for a FIFO queue.
 */
namespace Domain;

class UserFileQueueMessage : QueueMessage
{
    public UserFileQueueMessage(string userId, string file)
    {
        UserId = userId;
        File = file;
    }

    public string UserId { get; set; }
    public string File { get; set; }

    public override string QueueName() => "user-file.fifo";

    /// <summary>
    /// Returns true here, unlike the base default, for this message type.
    /// </summary>
    public override bool Immediately() => true;
}
