/*
 * Fixed subscription product passing id standard_annual, a count of 12 and price 11.99 to its
 * base, typed Standard.
 */
namespace Domain
{
    public class AnnualEssenaial : SubscriptionProduct
    {
        static string GetId() => "standard_annual";

        public AnnualEssenaial() : base(GetId(), "Annual Essential", 12, 11.99M) { }
        public override string GetSubscriptionType() => "Standard";
        public override string GetPromo() => "7 days free trial";
    }
}
