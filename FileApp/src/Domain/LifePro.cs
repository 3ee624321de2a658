/*
 * Defines the one-time Pro lifetime product, bought as an in-app purchase and keeping the base
 * "Pro" subscription type. IsLifetime makes GetTerms describe a single charge, and CafeBazaar
 * builds use fixed local amounts.
 */
using Plugin.InAppBilling.Abstractions;

namespace Domain
{
    public class LifePro : SubscriptionProduct
    {
        public LifePro() : base("solverio_life", "Lifetime Pro", months: 1000, price: 99M)
        {
            if (IsCafeBazaar)
            {
                Amount = 500000;
                LocalPrice.Set("500 هزار تومان");
            }    
        }

        public override string GetPromo() => "Learn forever";

        public override ItemType GetItemType() => ItemType.InAppPurchase;

        protected override bool IsLifetime => true;
    }
}
