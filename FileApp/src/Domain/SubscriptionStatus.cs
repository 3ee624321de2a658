/*
 * Paid and free-period subscription states; None is the default zero value.
 */
namespace Domain
{
    public enum SubscriptionStatus 
    { 
        None,
        Subscribed,
        Expired,
        FreeStarted,
        FreeExpiring,
        FreeExpired
    }
}
