/*
 * Queue message that carries an error text with the signed-in user's id and email to a
 * crash-reporting queue; Send builds and dispatches it in one step.
 */
using Zebble;

namespace Domain
{
    public class ErrorLogQueueMessage : QueueMessage
    {
        public string UserId { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }

        public override string QueueUrl() => "https://sqs.eu-west-1.amazonaws.com/123456789012/crashanalytics";


        /// <summary>
        /// Both user fields are null when no user is signed in. RunInParallel starts the send
        /// without the caller awaiting it.
        /// </summary>
        public static void Send(string message) => AmazonSqs.Send(new ErrorLogQueueMessage
        {
            Message = message,
            UserId = User.Current?.UserId,
            Email = User.Current?.Email
        }).RunInParallel();
    }
}
