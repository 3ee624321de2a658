/*
 * Holds one subscription reported by the billing server, together with static logic that refreshes
 * the signed-in user's subscription state. DoRefresh posts the user's tokens, id and ticket and
 * takes the first returned subscription. When its expiry or access level differs from the user's,
 * it updates the user, saves the user file in the background and raises Store.Restored. Refresh
 * reports failures, while BackgroundRefresh waits for a user and a connection and ignores
 * failures. TryActivate refreshes and then checks the stored expiry. Instance members derive plan
 * length, tier, trial state and an HTML summary from ProductId and the dates.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class Subscription
    {
        public static async Task Refresh()
        {
            try
            {
                await DoRefresh();
            }
            catch (Exception ex)
            {
                await ex.Report();
            }
        }

        internal static async Task BackgroundRefresh()
        {
            // Polls every 500 ms with no time limit until a user exists.
            while (User.Current == null)
                await Task.Delay(500);

            // Only users who are subscribed or whose subscription has expired trigger a network
            // refresh.
            if (Store.GetStatus().IsAnyOf(SubscriptionStatus.Expired, SubscriptionStatus.Subscribed))
            {
                await UI.UIContext.AwaitConnection(2);
                try { await DoRefresh(); } catch { }
            }
        }

        static async Task DoRefresh()
        {
            var user = User.Current;

            if (user == null) return;

            var result = await BaseApi.Post<Subscription[]>(SolveRio.ConfiguredEndpoints.Of("billing", "https://billing.example") + "/refresh", new
            {
                subscriptionTokens = user.SubscriptionTokens,
                userId = user.UserId,
                ticket = user.Ticket
            }, OnError.Throw, true);

            // Only the first result is used; a null or empty response leaves the user unchanged.
            var sub = result?.FirstOrDefault();

            if (sub == null) return;

            if (user.SubscriptionExpiry != sub.ExpiryUtc || user.SubscriptionType != sub.Access)
            {
                // Set on any difference, including a downgrade or an expiry that moves earlier.
                user.EverSubscribed = true;
                user.SubscriptionExpiry = sub.ExpiryUtc;
                user.SubscriptionType = sub.Access;
                UserFile.SaveInBackground();
                await Store.Restored.Raise();
            }
        }

        public static async Task<bool> TryActivate()
        {
            await Refresh();

            // A lifted comparison with null gives false, so this returns false when there is no
            // user or no expiry.
            return User.Current?.SubscriptionExpiry > LocalTime.UtcNow;
        }

        public string System { get; set; }

        [JsonIgnore]
        public string Token { get; set; }

        public DateTime PurchasedUtc { get; set; }

        public string ProductId { get; set; }

        public DateTime ExpiryUtc { get; set; }

        public string OriginalTransactionId { get; set; }

        public bool IsCanceled { get; set; }

        /// <summary>
        /// GetMonths maps lifetime products to 1000 and the others to 1, 3 or 12, so 100 cleanly
        /// separates lifetime plans.
        /// </summary>
        bool IsLife => Months >= 100;

        string RenderExpiry()
        {
            if (IsLife) return string.Empty;

            if (IsExpired()) return paint("#ff005c", "expired on " + ExpiryUtc.ToString("yyyy-MMM-dd"));

            return paint("#00d49c", "expires on " + ExpiryUtc.ToString("yyyy-MMM-dd"));
        }

        static string paint(string colour, string text) => "<span style='color:" + colour + "'>" + text + "</span>";

        /// <summary>
        /// The trial tag, the canceled tag and the token input are each added through OnlyWhen,
        /// based on their flags.
        /// </summary>
        public string Render(bool withToken = false)
        {
            var period = IsLife ? "Lifetime" : Months + " months";
            return period + " <b>" + Access + "</b>" + paint("#aaa", " (" + System + ")") +
                   "<br/>from " + PurchasedUtc.ToString("yyyy-MMM-dd") + paint("#aaa", " (free trial)").OnlyWhen(IsFreeTrial) +
                   "<br/>" + RenderExpiry() + paint("#ff005c", " Canceled").OnlyWhen(IsCanceled) +
                   (" <input value='" + Token + "'/>").OnlyWhen(withToken);
        }

        internal bool IsExpired() => ExpiryUtc < LocalTime.UtcToday;

        public int Months => GetMonths(ProductId);

        public static int GetMonths(string productId)
        {
            return productId switch
            {
                "solverio_monthly" => 1,
                "annual_pro" or "standard_annual" or "standard_annual_ios" or "solverio_annually" => 12,
                "solverio_quarterly" => 3,
                "solverio_life" or "essential_life" => 1000,
                _ => throw new NotSupportedException(productId + " is not supported!"),
            };
        }

        /// <summary>
        /// Annual products return 365; the others return 31 per month, so quarterly gives 93 and
        /// lifetime gives 31000. Unknown ids throw in GetMonths.
        /// </summary>
        public static int GetDays(string productId)
        {
            if (productId is "annual_pro" or "solverio_annually" or "standard_annual_ios" or "standard_annual")
                return 365;
            else
                return 31 * GetMonths(productId);
        }

        /// <summary>
        /// Unknown product ids fall back to Pro instead of throwing, unlike Months.
        /// </summary>
        public string Access => ProductId switch
        {
            "standard_annual" or "standard_annual_ios" => "Essential",
            _ => "Pro"
        };

        public bool IsFreeTrial
        {
            get
            {
                var diffDays = LocalTime.UtcNow.Subtract(PurchasedUtc).TotalDays;

                return ProductId switch
                {
                    "annual_pro" => diffDays <= 7d,
                    "standard_annual_ios" or "standard_annual" => diffDays <= 30d,
                    _ => false
                };
            }
        }

        internal Subscription ConsiderFreeTrial()
        {
            // A canceled plan still inside its trial window is cut to end yesterday, but never
            // before the purchase: bought three days ago, expiry becomes yesterday's date; bought
            // today, expiry becomes the purchase time.
            if(!IsExpired() && IsFreeTrial && IsCanceled)
                 ExpiryUtc = LocalTime.UtcToday.AddDays(-1).Max(PurchasedUtc);
            return this;
        }
    }
}
