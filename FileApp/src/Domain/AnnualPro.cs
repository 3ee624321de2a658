/*
 * Defines the yearly Pro subscription product at $59. Under the CafeBazaar flag it uses fixed
 * local amounts, and its FreeDays override gives GetTerms a 30-day trial.
 */
using Plugin.InAppBilling.Abstractions;

namespace Domain
{
    public class AnnualPro : SubscriptionProduct
    {
        public AnnualPro() : base("annual_pro", "Annual Pro", months: 12, price: 59M)
        {
            if (IsCafeBazaar)
            {
                Amount = 250000;
                LocalPrice.Set("250 هزار تومان");
            }    
        }

        public override string GetPromo() => "30 days free trial";

        protected override int FreeDays => 30;
    }
}
