/*
 * Defines the yearly Standard subscription product. The base constructor sets its id, 12-month
 * term and dollar price. When the CafeBazaar config flag is on, the amount and displayed price are
 * replaced with fixed local values.
 */
using Plugin.InAppBilling.Abstractions;

namespace Domain
{
    /// <summary>
    /// This is an actual auto-renewing subscription.
    /// Price is $11.99 *per year*.
    /// </summary>
    public class AnnualEssential : SubscriptionProduct
    {
        static string GetId() => "standard_annual";

        public AnnualEssential() : base(GetId(), "Annual Essential", months: 12, price: 11.99M)
        {
            if (IsCafeBazaar)
            {
                Amount = 150000;
                LocalPrice.Set("150 هزار تومان");
            }    
        }

        public override string GetSubscriptionType() => "Standard";

        /// <summary>
        /// This promo text matches the base FreeDays of 7, which GetTerms uses.
        /// </summary>
        public override string GetPromo() => "7 days free trial";
    }
}
