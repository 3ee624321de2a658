/*
 * Points the base price provider at the two lifetime products, looked up as one-time in-app
 * purchases.
 */
using Plugin.InAppBilling.Abstractions;

namespace Domain
{
    class LifetimePriceProvider : SubscriptionPriceProvider
    {
        protected override string[] ProductIds => new[] { SubscriptionProduct.LifeEssential.Id, SubscriptionProduct.LifePro.Id };

        protected override ItemType Type => ItemType.InAppPurchase;
    }
}
