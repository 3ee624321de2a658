/*
 * A queue message reporting a store purchase. It records the current user's ID, the platform name,
 * the product, order ID, expiry and the given response text. QueueUrl sends it to the
 * subscription-purchase queue.
 */
using Plugin.InAppBilling.Abstractions;
using System;
using Zebble;

namespace Domain
{
    public class SubscriptionPurchaseQueueMessage : QueueMessage
    {
        public string UserId { get; set; }
        public string ProductId { get; set; }
        public string Platform { get; set; }
        public string Response { get; set; }
        public DateTime ExpiryUtc { get; set; }
        public string OrderId { get; set; }

        public SubscriptionPurchaseQueueMessage(InAppBillingPurchase purchase, string response)
        {
            UserId = User.Current.UserId;
            Platform = Device.OS.Platform.ToString();
            Response = response;
            // Taken from the GetExpiryUtc extension on the purchase.
            ExpiryUtc = purchase.GetExpiryUtc();
            ProductId = purchase.ProductId;
            OrderId = purchase.Id;
        }

        public override string QueueUrl() => "https://sqs.eu-west-1.amazonaws.com/<AWS_ACCOUNT_ID>/subscription-purchase";
    }
}
