using Zebble.Billing;

namespace Domain
{
    public static class BillingContextExtensions
    {
        /// <summary>
        /// The user as the billing service knows them.
        /// </summary>
        public static BillingUser ToBillingUser(this User user) =>
            new() { UserId = user.UserId, Email = user.Email, Name = user.FullName };

        /// <summary>
        /// The end of the purchased product's term, counted in its months from the purchase.
        /// </summary>
        public static DateTime GetExpiryUtc(this Plugin.InAppBilling.Abstractions.InAppBillingPurchase purchase) =>
            purchase.TransactionDateUtc.AddMonths(SubscriptionProduct.All.FirstOrDefault(x => x.Id == purchase.ProductId)?.Months ?? 0);
    }
}
