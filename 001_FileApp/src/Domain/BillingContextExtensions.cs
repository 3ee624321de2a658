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
    }
}
