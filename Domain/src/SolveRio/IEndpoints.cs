// The set of base URLs that UrlDiscovery builds every address from, and the set taken from the app's
// own setting "Endpoints.BaseUrl" (the local server), which replaces the live one when the setting is set.
using Olive;

namespace SolveRio
{
    /// <summary>
    /// The base URLs of the services and stores the app talks to.
    /// </summary>
    internal interface IEndpoints
    {
        string QueueBaseUrl { get; }
        string ImageBaseUrl { get; }
        string AuthorsBaseUrl { get; }
        string ReferralBaseUrl { get; }
        string SyncBaseUrl { get; }
        string PhotoVotesBaseUrl { get; }
        string SubscriptionBaseUrl { get; }
        string UserPhotoBaseUrl { get; }
        string AuthBaseUrl { get; }
        string StripeBaseUrl { get; }
        string AppStoreBetaTestingUrl { get; }
        string PlayStoreBetaTestingUrl { get; }
        string PrimaryCdnBucketUrl { get; }
        string UgcCdnBucketUrl { get; }
        string FriendsBaseUrl { get; }
        string WebsiteBaseUrl { get; }
        string AdsBaseUrl { get; }
        string SpeechBaseUrl { get; }
        string VoiceGeneratorBaseUrl { get; }
        string PersonalizationBaseUrl { get; }
        string UserTranslationsBucketUrl { get; }
        string CertificateBaseUrl { get; }
        string SaveBaseUrl { get; }
        string SupportBaseUrl { get; }
        string TranslationsAndNotesBaseUrl { get; }
        string PortalBaseUrl { get; }
        string MyBaseUrl { get; }
    }

    /// <summary>
    /// The endpoints of the server named by the setting "Endpoints.BaseUrl": every base URL is that
    /// base followed by the service's name.
    /// </summary>
    internal class ConfiguredEndpoints : IEndpoints
    {
        static string BaseUrl => Config.Get("Endpoints.BaseUrl")?.TrimEnd('/');

        public static bool IsSet => BaseUrl.HasValue();

        /// <summary>
        /// A base URL that a class builds itself: the live one, or the configured server's
        /// "{BaseUrl}/{service}" when the setting is set.
        /// </summary>
        public static string Of(string service, string live) => IsSet ? $"{BaseUrl}/{service}" : live;

        public string QueueBaseUrl => $"{BaseUrl}/queue";
        public string ImageBaseUrl => $"{BaseUrl}/images";
        public string AuthorsBaseUrl => $"{BaseUrl}/authors";
        public string ReferralBaseUrl => $"{BaseUrl}/referral";
        public string SyncBaseUrl => $"{BaseUrl}/sync";
        public string PhotoVotesBaseUrl => $"{BaseUrl}/photovotes";
        public string SubscriptionBaseUrl => $"{BaseUrl}/subs";
        public string UserPhotoBaseUrl => $"{BaseUrl}/userphoto";
        public string AuthBaseUrl => $"{BaseUrl}/auth";
        public string StripeBaseUrl => $"{BaseUrl}/stripe";
        public string AppStoreBetaTestingUrl => $"{BaseUrl}/beta/appstore";
        public string PlayStoreBetaTestingUrl => $"{BaseUrl}/beta/googleplay";
        public string PrimaryCdnBucketUrl => $"{BaseUrl}/cdn";
        public string UgcCdnBucketUrl => $"{BaseUrl}/ugc";
        public string FriendsBaseUrl => $"{BaseUrl}/friends";
        public string WebsiteBaseUrl => $"{BaseUrl}/website";
        public string AdsBaseUrl => $"{BaseUrl}/ads";
        public string SpeechBaseUrl => $"{BaseUrl}/speech";
        public string VoiceGeneratorBaseUrl => $"{BaseUrl}/voice";
        public string PersonalizationBaseUrl => $"{BaseUrl}/personalize";
        public string UserTranslationsBucketUrl => $"{BaseUrl}/user-translations";
        public string CertificateBaseUrl => $"{BaseUrl}/cert";
        public string SaveBaseUrl => $"{BaseUrl}/save";
        public string SupportBaseUrl => $"{BaseUrl}/support";
        public string TranslationsAndNotesBaseUrl => $"{BaseUrl}/translate";
        public string PortalBaseUrl => $"{BaseUrl}/portal";
        public string MyBaseUrl => $"{BaseUrl}/my";
    }
}
