/*
 * Defines the one-time Standard lifetime product. GetItemType sells it as an in-app purchase
 * rather than a subscription. IsLifetime switches GetTerms to the charged-once wording, and
 * CafeBazaar builds get fixed local amounts.
 */
using Plugin.InAppBilling.Abstractions;

namespace Domain
{
    /// <summary>
    /// This a a one-time non-auto-renewing product.
    /// </summary>
    public class LifeEssential : SubscriptionProduct
    {
        public LifeEssential() : base("essential_life", "Lifetime Essential", months: 1000, price: 39M)
        {
            if (IsCafeBazaar)
            {
                Amount = 300000;
                LocalPrice.Set("300 هزار تومان");
            }    
        }

        public override string GetPromo() => "Learn forever";

        public override string GetSubscriptionType() => "Standard";

        public override ItemType GetItemType() => ItemType.InAppPurchase;

        protected override bool IsLifetime => true;
    }
}
