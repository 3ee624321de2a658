/*
 * Queue message that announces a free pro deal. The constructor copies the deal's start, length,
 * id and verification URL, while the user and device fields are read live whenever the message is
 * serialized.
 */
using Zebble.Device;

namespace Domain
{
    class FreeDealQueueMessage : QueueMessage
    {
        public override string QueueUrl() => "https://sqs.eu-west-1.amazonaws.com/123456789012/free-deal";
        /// <summary>
        /// These getters dereference User.Current directly, so reading them while no user is signed
        /// in throws.
        /// </summary>
        public string UserId => User.Current.UserId;
        public string Email => User.Current.Email;
        public string Name => User.Current.FullName;
        public string HardwareModel => OS.HardwareModel;

        public long StartMS { get; set; }
        public int Days { get; set; }
        public string Deal { get; set; }
        public string VerificationUrl { get; set; }

        public FreeDealQueueMessage(FreeProAgreement deal)
        {
            StartMS = deal.FromMS;
            Days = deal.Days;
            Deal = deal.DealId;
            VerificationUrl = deal.Url;
        }
    }
}
