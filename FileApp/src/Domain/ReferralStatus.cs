/*
 * Referral state: none, active or expired; None is the default zero value.
 */
namespace Domain
{
    public enum ReferralStatus
    {
        None,
        Active,
        Expired
    }
}
