/*
 * Packs a debug message with the signed-in user's id and email and posts it to an SQS queue,
 * without awaiting the send.
 */
namespace Domain
{
    using Zebble;

    public class RemoteDebugQueueMessage : QueueMessage
    {
        public string UserId { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }

        public override string QueueUrl() => "https://sqs.eu-west-1.amazonaws.com/YOUR_AWS_ACCOUNT_ID/remote-debug";

        /// <summary>
        /// When User.Current is null, UserId and Email stay null rather than throwing.
        /// </summary>
        public static void Send(string message) => AmazonSqs.Send(new RemoteDebugQueueMessage
        {
            Message = message,
            UserId = User.Current?.UserId,
            Email = User.Current?.Email
        }).RunInParallel();
    }
}
