/*
 * Feedback payload for the "feedback" queue; each instance gets a new GUID string as its Id.
 */
using System;

namespace Domain;

class FeedbackQueueMessage : UserQueueMessage
{
    public string Id = Guid.NewGuid().ToString();

    public override string QueueName() => "feedback";

    public string Message { get; set; }
    public string FeedbackEmail { get; set; }
    public string Type { get; set; }
    public string Base64AttachmentFile { get; set; }
}
