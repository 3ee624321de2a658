using Plugin.InAppBilling.Abstractions;
using Zebble.Device;

namespace Domain
{
    public class GooglePlayLifetimeSubscriptionQueueMessage : QueueMessage
    {
        public GooglePlayLifetimeSubscriptionQueueMessage(InAppBillingPurchase purchase)
        {
            Token = purchase.PurchaseToken;
            OrderId = purchase.Id;
            ProductId = purchase.ProductId;
            // Stored as DateTime ticks so the timestamp travels as a plain long.
            TransactionDateUtc = purchase.TransactionDateUtc.Ticks;
            Platform = OS.Platform.ToString();
        }

        /// <summary>
        /// Platform records the OS value at construction, while UserId is read from User.Current on
        /// each access and reflects whoever is signed in at serialization.
        /// </summary>
        public override string QueueUrl() => "https://sqs.eu-west-1.amazonaws.com/123456789012/solverio-subs.fifo";
        public string UserId => User.Current.UserId;
        public string OrderId { get; set; }
        public string Token { get; set; }
        public string Platform { get; set; }
        public string ProductId { get; set; }
        public long TransactionDateUtc { get; set; }
    }
}
