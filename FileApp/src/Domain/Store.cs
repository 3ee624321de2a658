/*
 * Static entry point for subscription state and purchase flows. GetStatus derives the current
 * status from User.Current, active free deals and the referral expiry, and IsSubscribed,
 * HasEssential and HasPro build on it. Subscribe, Activate and UpdatesPrices wrap the billing
 * commands, turning failures into messages, reports or log entries. ApplyVoucher checks a code
 * with the billing API and then runs Activate, returning the user's resulting expiry.
 */
using Plugin.InAppBilling;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI;
using Zebble;

namespace Domain
{
    public class Store
    {
        internal static readonly string BaseUrl = SolveRio.ConfiguredEndpoints.Of("billing", "https://billing-api.example") + "/";

        public static readonly AsyncEvent Restored = new AsyncEvent();
        public static readonly DateTime BigBang = new DateTime(2019, 11, 1, 1, 1, 1, DateTimeKind.Utc);
        public static readonly DateTime UnixEpoc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static SubscriptionStatus? GetStatus()
        {
            if (User.Current is null) return null;

            // Any sign of paid history wins over free deals and referrals. Such users are only
            // Subscribed or Expired, judged by SubscriptionExpiry against UTC now, so a lapsed
            // payer never falls back to a free status.
            if (User.Current.EverSubscribed ||
                User.Current.SubscriptionTokens.OrEmpty().Any() ||
                User.Current.VoucherCode.HasValue())
                return User.Current.SubscriptionExpiry > LocalTime.UtcNow
                    ? SubscriptionStatus.Subscribed
                    : SubscriptionStatus.Expired;

            // Free deals are checked before the referral expiry, so an active deal reports
            // FreeStarted even if the referral period has ended.
            if (FreeDeal.AnyActive())
                return SubscriptionStatus.FreeStarted;

            var freeExpiry = Referral.GetExpiryDate();

            // With today the 10th, an expiry on the 12th is on or before Today+3 (the 13th) and
            // gives FreeExpiring. An expiry on the 20th gives FreeStarted, and one already past
            // gives FreeExpired.
            if (freeExpiry.HasValue)
                return freeExpiry < LocalTime.Now ? SubscriptionStatus.FreeExpired :
                       freeExpiry <= LocalTime.Today.AddDays(3) ? SubscriptionStatus.FreeExpiring :
                       SubscriptionStatus.FreeStarted;

            return SubscriptionStatus.None;
        }

        public static bool IsSubscribed()
        {
            // FreeExpiring still counts as subscribed, so access continues until the referral
            // expiry actually passes.
            return GetStatus().IsAnyOf(SubscriptionStatus.Subscribed, SubscriptionStatus.FreeStarted, SubscriptionStatus.FreeExpiring);
        }

        public static bool HasEssential()
        {
            return IsSubscribed();
        }

        public static bool HasPro()
        {
            // Getting free pro words by referring a friend:
            if (FreeDeal.AnyActive()) return true;

            // Or("Pro") substitutes Pro when the stored type has no value, so only an explicit
            // other value such as "Standard" denies Pro.
            return IsSubscribed() && User.Current.SubscriptionType.Or("Pro") == "Pro";
        }

        public static async Task<string> Subscribe(SubscriptionProduct product)
        {
            // A null result from SubscribeCommand becomes a user-facing message; exceptions still
            // propagate.
            return await new SubscribeCommand(product).Execute() ?? "Failed to connect to the store. Are you connected to the network? If so, try 'Pay with Card'.";
        }

        /// <summary>
        /// Restore and activation are wrapped separately, so a restore failure still lets
        /// TryActivate run. The first error message seen is kept. The alert appears only when
        /// activation fails and the user asked for it; background calls only report errors.
        /// </summary>
        public static async Task<bool> Activate(bool userRequest = false)
        {
            var errorMessage = "";

            try { await new RestoreSubscriptionCommand().Execute(); }
            catch (Exception e)
            {
                errorMessage = e.Message;
                await e.Report();
            }

            var successful = false;
            try { successful = await Subscription.TryActivate(); }
            catch (Exception ex)
            {
                if (errorMessage.LacksValue()) errorMessage = ex.Message;
                await ex.Report();
            }

            if (!successful && userRequest)
            {
                if (errorMessage.LacksValue()) errorMessage = "Unable to find an active subscription.";
                await Alert.Show(errorMessage);
            }

            return successful;
        }

        public static async Task UpdatesPrices()
        {
            // Store work is skipped while the saved price file is under 10 days old. Otherwise it
            // waits via AwaitConnection(10) and then 3 more seconds before fetching.
            if (SubscriptionProduct.ArePricesUpToDate()) return;
            await UIContext.AwaitConnection(10);
            await Task.Delay(3.Seconds());
            // Subscription and lifetime prices are fetched independently, so a failure in one is
            // logged and does not stop the other.
            try { await new SubscriptionPriceProvider().Execute(); }
            catch (Exception ex) { Device.Log.Error(ex); }

            try { await new LifetimePriceProvider().Execute(); }
            catch (Exception ex) { Device.Log.Error(ex); }
        }

        private static async Task<DateTime?> ValidateVoucher(string code)
        {
            // Being offline is detected up front, so the user sees an alert and the caller gets
            // null.
            if (await UIContext.IsOffline())
            {
                await Alert.Show("Network connection is not avialable.");
                return null;
            }

            try
            {
                // The response is the voucher's expiry date. Only a future date stores the code on
                // the user and saves the user file, which GetStatus later treats as paid history.
                var response = await BaseApi.Post<DateTime?>(BaseUrl + $"voucher/apply/{User.Current.UserId}/{code}", onError: OnError.Ignore);
                if (response.HasValue && response > LocalTime.UtcNow)
                {
                    User.Current.VoucherCode = code;
                    await UserFile.Save();
                }
                return response;
            }
            catch
            {
                // Any failure here, including one while saving, yields null, the same as an
                // unusable code.
                return null;
            }
        }

        public static async Task<DateTime?> ApplyVoucher(string code)
        {
            // Any returned date, even a past one, triggers a user-requested Activate that alerts
            // on failure. The result is read back from the user's expiry, not from the voucher
            // response.
            if ((await ValidateVoucher(code)).HasValue)
                await Activate(userRequest: true);

            return User.Current.SubscriptionExpiry;
        }
    }
}
