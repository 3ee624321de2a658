using Plugin.InAppBilling.Abstractions;
using System.Threading.Tasks;

namespace Domain
{
    /// <summary>
    /// Buys the subscription product in the store: "OK" once bought and recorded, "Cancelled" when
    /// the store reports no purchase.
    /// </summary>
    class SubscribeCommand : SubscriptionCommand<string>
    {
        readonly SubscriptionProduct Product;

        public SubscribeCommand(SubscriptionProduct product) => Product = product;

        protected override ItemType Type => ItemType.Subscription;

        protected override async Task<string> DoExecute()
        {
            var purchase = await Billing.PurchaseAsync(Product.Id, Type);
            if (purchase is null) return "Cancelled";

            await User.Current.AddPurchasedSubscription(purchase.PurchaseToken);
            return "OK";
        }
    }
}
