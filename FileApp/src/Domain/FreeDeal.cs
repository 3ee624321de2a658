/*
 * Base class for free-Pro deals, in which a user earns days of Pro by posting about the app and
 * handing in the post's URL. All holds one instance of each listed deal, and each subclass
 * supplies its days, icon, id, terms, launch action and expected host. Verify runs local checks in
 * a fixed order: URL format and host, then earlier claims, then connectivity. Only after these
 * does it ask a remote validator, and it alerts and returns false at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    abstract class FreeDeal
    {
        /// <summary>
        /// One shared HttpClient serves every deal's verification request.
        /// </summary>
        static HttpClient Verifier = new HttpClient();
        /// <summary>
        /// Unix epoch in UTC; FreeProAgreement stores start times as milliseconds from this point.
        /// </summary>
        internal static readonly DateTime EpochBigBang = new(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static FreeDeal[] All = new FreeDeal[]
        {
            new BlogDeal(),
            new InstagramDeal(),
            new TikTokDeal(),
            new FacebookDeal(),
            new TwitterDeal(),
            new YouTubeDeal(),
        };

        public abstract int DaysFree { get; }

        /// <summary>
        /// The name comes from the type name: the Pascal-case name is turned into words and a
        /// trailing " deal" is trimmed, and subclasses that need other wording override it.
        /// </summary>
        public virtual string Name => GetType().Name.ToLiteralFromPascalCase().TrimEnd(" deal");

        public virtual string Summary { get; }

        public abstract string Icon { get; }
        public abstract string Id { get; }
        protected string VerifiedHtml;

        public string GetIconUrl() => "Images/Subscribe/Free/" + Icon + ".png";

        public virtual string Offer => (DaysFree.ToString()) + " days\r\nfree pro";

        public abstract string GetFullTerms();
        public abstract Task Launch();

        public virtual View GetContent() => new Canvas();

        internal static bool AnyActive() => User.Current.GetFreeDeals().Any(x => x.IsActive);

        /// <summary>
        /// Latest expiry among the user's recorded agreements, or the default when none are
        /// recorded.
        /// </summary>
        internal static DateTime? GetExpiry() => User.Current.GetFreeDeals().MaxOrDefault(x => x.Expiry);

        protected Task<bool> Confirm50Followers() => Alert.Show<bool>(
            "Min 50 followers?",
            "This deal is only valid if you:\n\n1. Use your primary " + Name + " account; and\n\n" +
            "2. Have over 50 followers",
            new KeyValuePair<string, bool>("Cancel", false),
            new KeyValuePair<string, bool>("Confirm", true)
            );

        public async Task<bool> Verify(string url)
        {
            var error = GetUrlError(url);
            if (error.HasValue())
            {
                await Alert.Show(error);
                return false;
            }

            // Agreements keep only a hash of the URL, so the new URL is hashed the same way to
            // detect a repeat claim.
            var alreadyClaimed = User.Current.GetFreeDeals().Any(v => v.UrlHash == url.ToIOSafeHash());

            if (alreadyClaimed)
            {
                await Alert.Show("This url has been claimed before already.");
                return false;
            }

            if (await UI.UIContext.IsOffline())
            {
                await Alert.Show("Internet connection seems unavailable.");
                return false;
            }

            try
            {
                var verifierUrl = SolveRio.ConfiguredEndpoints.Of("subs", "https://subs.vocabapp.example") + "/free/validate?userId=" + User.Current.UserId + "&url=" + url.UrlEncode();
                var result = await Verifier.GetStringAsync(verifierUrl);
                // Only the exact reply "OK" counts as success; any other reply text is shown to
                // the user as the reason.
                if (result == "OK") return true;

                await Alert.Show(result);
                return false;
            }
            catch (Exception ex)
            {
                await ex.Report();
                await Alert.Show("Invalid", "Unable to to verify the provided URL. Please try again later, or contact us for support.");
                return false;
            }
        }

        protected virtual Task<string> FetchContent(string url) => Verifier.GetStringAsync(url);

        /// <summary>
        /// Returns the first problem found, checking in order for emptiness, an absolute URI, and
        /// whether the host includes ExpectedDomain; null means the URL passed.
        /// </summary>
        protected virtual string GetUrlError(string url)
        {
            if (url.LacksValue()) return "Please provide the link, so we can verify it.";
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute)) return "The link format is invalid.";
            if (url.AsUri().Host.Lacks(ExpectedDomain)) return "This is not a valid link for " + Name;

            return null;
        }

        protected string SelfieText()
        {
            var language = User.Current.NativeLanguage?.ToString().WithPrefix(" in ");

            return "Record a selfie to introduce SolveRio" + language + "\n";
        }

        protected abstract string ExpectedDomain { get; }
    }
}
