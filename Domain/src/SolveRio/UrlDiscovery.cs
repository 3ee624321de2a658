/*
 * Builds the service and CDN URLs the app uses by joining a base address from one endpoint set
 * with fixed paths and the caller's values. That set is chosen once, when the static field is
 * initialized. LiveEndpoints holds the default bases as virtual properties, and a derived set
 * changes only the bases it overrides. Most methods insert their arguments into paths as given;
 * only the voice, teachers-plan and my-profile builders URL-encode them. Query values such as v=
 * or ver= make a distinct URL for each version.
 */
using System;
using Olive;
using Domain;
using static Domain.Word;

namespace SolveRio
{
    public class UrlDiscovery
    {
        /// <summary>
        /// The live endpoints, unless the setting "Endpoints.BaseUrl" names the server to use instead.
        /// </summary>
        static readonly IEndpoints Endpoints = ConfiguredEndpoints.IsSet ? new ConfiguredEndpoints() : new LiveEndpoints();

        /// <summary>
        /// The queue name becomes the last path segment; "jobs" gives {QueueBaseUrl}/jobs.
        /// </summary>
        public static string GetQueueUrl(string queueName) => $"{Endpoints.QueueBaseUrl}/{queueName}";

        /// <summary>
        /// OnlyWhen yields "-blurred" only when blurred is true, which switches the folder. Sense
        /// "s1" blurred gives {ImageBaseUrl}/senses-blurred/s1.webp?v=1, and unblurred gives
        /// {ImageBaseUrl}/senses/s1.webp?v=1.
        /// </summary>
        public static string GetImagesAIUrl(string senseId, bool blurred = false) => $"{Endpoints.ImageBaseUrl}/senses{"-blurred".OnlyWhen(blurred)}/{senseId}.webp?v=1";
        /// <summary>
        /// The example text is reduced with ToIOSafeHash, so any sentence becomes a usable file
        /// name.
        /// </summary>
        public static string GetTipImageUrl(string example, bool blurred = false) => $"{Endpoints.ImageBaseUrl}/tips{"-blurred".OnlyWhen(blurred)}/{example.ToIOSafeHash()}.webp";
        public static string GetImagesVerifiedUrl(string senseId) => $"{Endpoints.ImageBaseUrl}/img/{senseId}.jpg";
        public static string GetImagesVerifiedTxtUrl() => $"{Endpoints.ImageBaseUrl}/verified-v2.txt.gz?v=1";

        /// <summary>
        /// The caller's version goes into the query, so a new version gives a new URL for the same
        /// gzipped list.
        /// </summary>
        public static string GetVideoVerifiedTxtUrl(string version) => $"{Endpoints.ImageBaseUrl}/verified-videos-v3.txt.gz?v={version}";

        public static string GetVerifiedVideoUrl(string senseId) => $"{Endpoints.ImageBaseUrl}/video/{senseId}.mp4";
        public static string GetReferralGenerateUrl() => $"{Endpoints.ReferralBaseUrl}/api/generate";
        /// <summary>
        /// The segments 2 and false are fixed parts of the path, not parameters.
        /// </summary>
        public static string GetSyncAggregateUrl(string userId) => $"{Endpoints.SyncBaseUrl}/aggregate/2/{userId}/false";
        public static string GetIsSyncEligibleUrl(string userId) => $"{Endpoints.SyncBaseUrl}/isEligible/{userId}";
        /// <summary>
        /// Both the user id and the email become path segments exactly as passed.
        /// </summary>
        public static string GetSyncResetFileVersionsUrl(string userId, string userEmail) => $"{Endpoints.SyncBaseUrl}/resetVersions/{userId}/{userEmail}";
        public static string GetPhotoVotesFetchUrl() => $"{Endpoints.PhotoVotesBaseUrl}/fetch";
        /// <summary>
        /// Interpolating the base returns the same text, except that a null base becomes an empty
        /// string here; GetAuthBaseUrl returns the property as it is.
        /// </summary>
        public static string GetSubscriptionBaseUrl() => $"{Endpoints.SubscriptionBaseUrl}";
        public static string GetSubscriptionQueryUrl(string userId) => $"{Endpoints.SubscriptionBaseUrl}/query/{userId}";
        public static string GetUserPhotoUploadUrl() => $"{Endpoints.UserPhotoBaseUrl}/uploadautocrop";


        public static string GetAuthBaseUrl() => Endpoints.AuthBaseUrl;

        /// <summary>
        /// The three push-notification routes share the auth base, and unregister and logout add
        /// the installation token as the last segment.
        /// </summary>
        public static string GetAuthPushNotificationRegisterUrl() => $"{Endpoints.AuthBaseUrl}/api/v1/auth/push-notification/register";
        public static string GetAuthPushNotificationUnregisterUrl(string installationToken) => $"{Endpoints.AuthBaseUrl}/api/v1/auth/push-notification/unregister/{installationToken}";
        public static string GetAuthPushNotificationLogOutUrl(string installationToken) => $"{Endpoints.AuthBaseUrl}/api/v1/auth/push-notification/logout/{installationToken}";

        /// <summary>
        /// Key, user id and ticket fill three consecutive path segments in that order.
        /// </summary>
        public static string GetAuthExtAuthorizeUrl(string key, string userId, string ticket) => $"{Endpoints.AuthBaseUrl}/ext/authorize/{key}/{userId}/{ticket}";

        public static string GetChatApiKeyUrl() => $"{Endpoints.AuthBaseUrl}/api/chat/api-key-v2";
        public static string GetStripePriceListUrl(string countryCode) => $"{Endpoints.StripeBaseUrl}/price-list/{countryCode}";

        /// <summary>
        /// Matching ignores case through ToLower, so "AppStore" picks AppStoreBetaTestingUrl. Any
        /// other store name gives null, and a null store throws a NullReferenceException.
        /// </summary>
        public static string GetBetaTestingUrl(string store) => store.ToLower() switch
        {
            "googleplay" => Endpoints.PlayStoreBetaTestingUrl,
            "appstore" => Endpoints.AppStoreBetaTestingUrl,
            _ => null,
        };

        /// <summary>
        /// The code is placed after the '#', so it travels in the fragment rather than the path.
        /// </summary>
        public static string GetWebsiteFriendDeepLinkUrl(string code) => $"{Endpoints.WebsiteBaseUrl}/app#friend/{code}";
        /// <summary>
        /// The voucher query appears only when voucher has a value. "X1" gives
        /// {WebsiteBaseUrl}/ir-plans?voucher=X1, and null gives {WebsiteBaseUrl}/ir-plans.
        /// </summary>
        public static string GetWebsiteIranianPurchaseUrl(string voucher = null) => Endpoints.WebsiteBaseUrl + $"/ir-plans{ ("?voucher=" + voucher).OnlyWhen(voucher.HasValue()) }";
        public static string GetWebsiteUrl() => Endpoints.WebsiteBaseUrl;
        /// <summary>
        /// The source fills all four utm parameters. Source "Mail" with the default path and hash
        /// gives
        /// {WebsiteBaseUrl}/?utm_source=Mail&amp;utm_medium=Stores&amp;utm_campaign=MailShare&amp;utm_id=Mail,
        /// and a hash, when given, is added after '#'.
        /// </summary>
        public static string GetMarketingWebsiteUrl(string source, string path = "", string hash = "") => $"{Endpoints.WebsiteBaseUrl}/{path}?utm_source={source}&utm_medium=Stores&utm_campaign={source}Share&utm_id={source}" + hash.WithPrefix("#");
        public static string GetOurPlansUrl() => $"{Endpoints.WebsiteBaseUrl}/our-plans";
        public static string GetTermsUrl() => $"{Endpoints.WebsiteBaseUrl}/terms";
        public static string GetPrivacyUrl() => $"{Endpoints.WebsiteBaseUrl}/privacy";

        /// <summary>
        /// The schema number becomes part of a folder name; schema 3, data "d1" and target "t.json"
        /// give {PrimaryCdnBucketUrl}/subjects/schema3/d1/t.json.
        /// </summary>
        public static string Personalization(int schemaVersion, string dataVersion, string target) => $"{Endpoints.PrimaryCdnBucketUrl}/subjects/schema{schemaVersion}/{dataVersion}/{target}";

        public static string GetPersonalizationImageUrl(int id) => $"{Endpoints.PrimaryCdnBucketUrl}/subjects/PersonalizationPictures/{id}.jpg";
        public static string GetAllWordsImage() => $"{Endpoints.PrimaryCdnBucketUrl}/subjects/PersonalizationPictures/all.jpg";

        /// <summary>
        /// Only the exact, case-sensitive key "lexi" gets an extra "2", which makes its query ?v12;
        /// every other key gets ?v1.
        /// </summary>
        public static string GetAuthorImageUrl(string nameKey) => $"{Endpoints.AuthorsBaseUrl}/img-webp/{nameKey}.webp?v1" + "2".OnlyWhen(nameKey == "lexi");

        /// <summary>
        /// There is one .dat bundle per word, named by the word as passed.
        /// </summary>
        public static string GetNewsBundleUrl(string word) => $"{Endpoints.PrimaryCdnBucketUrl}/news/{word}.dat";

        public static string GetFeatureFlagsFileUrl(string version) => $"{Endpoints.PrimaryCdnBucketUrl}/Flags.txt?v={version}";

        public static string GetUiLanguageTranslationFileUrl(string userLanguage, string version) => $"{Endpoints.PrimaryCdnBucketUrl}/translate-ui/{userLanguage}.tsv?v={version}";

        /// <summary>
        /// The user id is hashed with ToIOSafeHash, so the raw id does not appear in the path.
        /// </summary>
        public static string GetUserPhotoUrl(string userId) => $"{Endpoints.UgcCdnBucketUrl}/photo/{userId.ToIOSafeHash()}.jpg";

        /// <summary>
        /// The .mp3 extension and v=1 are added here, so audiofile is the bare name.
        /// </summary>
        public static string GetGuidesAudioUrl(string audiofile) => $"{Endpoints.PrimaryCdnBucketUrl}/audio/guides/{audiofile}.mp3?v=1";
        /// <summary>
        /// The friend routes all use FriendsBaseUrl and put the acting user id as the first segment
        /// after the route name.
        /// </summary>
        public static string GetFriendsAcceptUrl(string userId, string referralCode) => $"{Endpoints.FriendsBaseUrl}/invite/accept/{userId}/{referralCode}";
        public static string GetFriendsFollowUrl(string userId, string follows) => $"{Endpoints.FriendsBaseUrl}/follow/{userId}/{follows}";
        public static string GetFriendsUnfollowUrl(string userId, string follows) => $"{Endpoints.FriendsBaseUrl}/unfollow/{userId}/{follows}";
        public static string GetFriendsBanUrl(string userId, string handle) => $"{Endpoints.FriendsBaseUrl}/ban/{userId}/{handle}";
        public static string GetFriendsFriendsUrl(string userId) => $"{Endpoints.FriendsBaseUrl}/v2/friends/{userId}";
        public static string GetNearbyPeopleUrl(string userId, string country) => $"{Endpoints.FriendsBaseUrl}/nearby/{userId}/{country}";
        public static string GetFriendsFriendUrl(string userId, string followsHandle) => $"{Endpoints.FriendsBaseUrl}/friend/{userId}/{followsHandle}";
        public static string GetFriendsNotificationsUrl(string userId) => $"{Endpoints.FriendsBaseUrl}/notifications/{userId}";
        /// <summary>
        /// The progress-report opt-in, opt-out and status routes live under the auth base, with the
        /// user id right after /opt; opting in adds the report type as the final segment.
        /// </summary>
        public static string GetOptOutProgressReportUrl(string userId) => $"{Endpoints.AuthBaseUrl}/opt/{userId}/progress-report/out";
        public static string GetOptInProgressReportUrl(string userId, string type) => $"{Endpoints.AuthBaseUrl}/opt/{userId}/progress-report/in/{type}";
        public static string GetProgressReportStatusUrl(string userId) => $"{Endpoints.AuthBaseUrl}/opt/{userId}/progress-report";
        public static string GetVerifiedAdsSourceUrl() => $"{Endpoints.AdsBaseUrl}/VerifiedAdsV1.json";


        /// <summary>
        /// ElevenLabs pronunciations come from the image base, under an ElevenLabs folder with
        /// v=1003. Any other service, including the default, uses the speech base: accent "us",
        /// gender "f" and id 42 give {SpeechBaseUrl}/words/all/us/f/42.mp3.
        /// </summary>
        public static string GetWordPronunciationUrl(string accent, string gender, int id,
            PronunciationService service = PronunciationService.Other) => service == PronunciationService.ElevenLabs ?
            $"{Endpoints.ImageBaseUrl}/ElevenLabs/words/all/{accent}/{gender}/{id}.mp3?v=1003" :
            $"{Endpoints.SpeechBaseUrl}/words/all/{accent}/{gender}/{id}.mp3";
        /// <summary>
        /// The folder of the word pronunciations of an accent and gender, which also holds their zip bundle.
        /// </summary>
        public static string GetAudioBundleUrl(string accent, string gender) => $"{Endpoints.SpeechBaseUrl}/words/all/{accent}/{gender}";
        /// <summary>
        /// The key picks the top folder under the speech base, in place of the fixed words/all
        /// prefix used above.
        /// </summary>
        public static string GetGenericPronunciationUrl(string key, string accent, string id) => $"{Endpoints.SpeechBaseUrl}/{key}/{accent}/{id}.mp3";

        /// <summary>
        /// Translations are fetched as gzipped JSON from the v5 folder, keyed by the short code.
        /// </summary>
        public static string GetTranslationUrl(string shortCode) => $"{Endpoints.PrimaryCdnBucketUrl}/translations/v5/{shortCode}.json.gz";
        /// <summary>
        /// User translation files and notes files share one bucket and are named userId-code.gz or
        /// userId-Notes.gz.
        /// </summary>
        public static string GetUserTranslationsUrl(string userId, string shortCode) => $"{Endpoints.UserTranslationsBucketUrl}/{userId}-{shortCode}.gz";
        /// <summary>
        /// A new Guid in the query makes each call return a different URL.
        /// </summary>
        public static string GetUserNotesUrl(string userId) => $"{Endpoints.UserTranslationsBucketUrl}/{userId}-Notes.gz?v={Guid.NewGuid()}";
        public static string GetUserNotesAndTranslationUrl(string userId, string languageCode) => $"{Endpoints.TranslationsAndNotesBaseUrl}/merge/{userId}/{languageCode}";
        /// <summary>
        /// All three voice builders URL-encode the phrase. This one puts the phrase before the
        /// fixed f and the accent, while GetVoiceUrl puts q and the accent before the phrase.
        /// </summary>
        public static string GetLexiVoiceUrl(string phrase, string accent) => $"{Endpoints.VoiceGeneratorBaseUrl}/url/{phrase.UrlEncode()}/f/{accent}";
        /// <summary>
        /// SpokenFragment.VoiceUrl calls this with its words and voice id, which become two path
        /// segments after by-voice.
        /// </summary>
        public static string GetSpecificVoiceUrl(string phrase, string voice) => $"{Endpoints.VoiceGeneratorBaseUrl}/by-voice/{voice}/{phrase.UrlEncode()}";
        public static string GetVoiceUrl(string phrase, string accent) => $"{Endpoints.VoiceGeneratorBaseUrl}/url/q/{accent}/{phrase.UrlEncode()}";

        public static string GetRankCalculatorUrl(string id) => $"{Endpoints.PersonalizationBaseUrl}/freq/{id}";

        /// <summary>
        /// The certificate routes take a user id and a certificate id respectively.
        /// </summary>
        public static string GetCertificationIdUrl(string userId) => $"{Endpoints.CertificateBaseUrl}/GetId/{userId}";
        public static string GetCertificationUrl(string certId) => $"{Endpoints.CertificateBaseUrl}/{certId}/me";
        /// <summary>
        /// A fixed address that does not depend on the endpoint set.
        /// </summary>
        public static string GetLinkedInUrl() => $"https://www.linkedin.com/company/example-app/";
        /// <summary>
        /// A null SaveBaseUrl is returned as an empty string.
        /// </summary>
        public static string GetSaveUrl() => Endpoints.SaveBaseUrl ?? "";

        public static string GetAddNewEmailUrl() => $"{Endpoints.SupportBaseUrl}/user/add-new-email-pin";
        /// <summary>
        /// Here the handle and list name are path segments, while the website variant below passes
        /// them as query values.
        /// </summary>
        public static string GetCustomListUrl(string handle, string customList) => $"{Endpoints.SupportBaseUrl}/customList/getList/{handle}/{customList}";
        public static string GetWebSiteCustomListUrl(string handle, string customList) => $"{Endpoints.WebsiteBaseUrl}/custom-word-lists?handle={handle}&customList={customList}";
        /// <summary>
        /// The query is fixed text; only the website base varies.
        /// </summary>
        public static string GetWebSiteSupportUrl() => $"{Endpoints.WebsiteBaseUrl}/support?utm_source=WindowsStore&amp;utm_medium=Stores&amp;utm_campaign=WindowsStoreShare&amp;utm_id=WindowsStore";
        /// <summary>
        /// Email and ticket are path segments under the subscription base.
        /// </summary>
        public static string GetTcaTokenUrl(string email, string ticket) => $"{Endpoints.SubscriptionBaseUrl}/token/{email}/{ticket}";
        public static string GetSettingsDataUrl(string tcaToken) => $"{Endpoints.MyBaseUrl}/settings?t={tcaToken}";
        /// <summary>
        /// The dark flag adds &amp;dark=true only when set. The ver value is the local time in the
        /// sortable "s" format, so it changes every second.
        /// </summary>
        public static string GetHybridPageUrl(string path, string tcaToken, bool dark) => $"{Endpoints.MyBaseUrl}/{path}?t={tcaToken}{"&dark=true".OnlyWhen(dark)}&ver={DateTime.Now:s}";
        /// <summary>
        /// The ?. operator stops a null email or handle from throwing; the null then interpolates
        /// as an empty value, as in email=&amp;handle=.
        /// </summary>
        public static string GetTeachersPlanUrl(string email, string handle) => $"{Endpoints.PortalBaseUrl}/teachers-plan?email={email?.UrlEncode()}&handle={handle?.UrlEncode()}";

        public static string GetMyProfileUrl(string email, string handle) => $"{Endpoints.PortalBaseUrl}/my-profile?email={email?.UrlEncode()}&handle={handle?.UrlEncode()}";
    }

    /// <summary>
    /// Default bases; every property is virtual, so a derived set can replace any single one.
    /// </summary>
    internal class LiveEndpoints : IEndpoints
    {
        public virtual string QueueBaseUrl => "https://sqs.eu-west-1.amazonaws.com/YOUR_AWS_ACCOUNT_ID";
        public virtual string ImageBaseUrl => "https://word-images.cdn.example";

        public virtual string AuthorsBaseUrl => "https://author.cdn.example";
        public virtual string SyntaxBaseUrl => "https://syntax.svc.example";

        public virtual string ReferralBaseUrl => "https://i.svc.example";
        public virtual string SyncBaseUrl => "https://sync.svc.example";
        public virtual string PhotoVotesBaseUrl => "https://photovotes.svc.example";
        public virtual string SubscriptionBaseUrl => "https://subs.svc.example";
        public virtual string UserPhotoBaseUrl => "https://userphoto.svc.example";
        public virtual string AuthBaseUrl => "https://auth.learnapp.example";
        public virtual string StripeBaseUrl => "https://stripe.svc.example";

        public virtual string AppStoreBetaTestingUrl => "https://testflight.apple.com/join/TESTFLIGHT_CODE";
        public virtual string PlayStoreBetaTestingUrl => "https://play.google.com/apps/testing/com.example.app";

        public virtual string PrimaryCdnBucketUrl => "https://cdn.example";

        public virtual string UgcCdnBucketUrl => "https://s3-eu-west-1.amazonaws.com/ugc.cdn.example";

        public virtual string FriendsBaseUrl => "https://friends.svc.example";

        public virtual string WebsiteBaseUrl => "https://www.learnapp.example";

        public virtual string AdsBaseUrl => "https://s3.eu-west-1.amazonaws.com/cdn.example/ads";

        public virtual string SpeechBaseUrl => "https://speech.cdn.example";

        public virtual string VoiceGeneratorBaseUrl => "https://get-speech.svc.example";

        public virtual string PersonalizationBaseUrl => "https://personalize.svc.example";

        public virtual string UserTranslationsBucketUrl => "https://s3-eu-west-1.amazonaws.com/user-translations";

        public virtual string CertificateBaseUrl => "https://cert.svc.example";

        public virtual string SaveBaseUrl => "https://save.svc.example";

        public virtual string SupportBaseUrl => "https://support.svc.example";

        public virtual string TranslationsAndNotesBaseUrl => "https://translate.svc.example";

        public virtual string PortalBaseUrl => "https://portal.learnapp.example";
        public virtual string MyBaseUrl => "https://my.svc.example";
    }

    /// <summary>
    /// Overrides nothing, so it yields exactly the live bases.
    /// </summary>
    internal class StagingEndpoints : LiveEndpoints
    {
    }

    /// <summary>
    /// Points the auth, subscription, save and my services at local ports, while every other base
    /// stays the live one.
    /// </summary>
    internal class LocalEndpoints : LiveEndpoints
    {
        public override string AuthBaseUrl => "http://localhost:5002";
        public override string SubscriptionBaseUrl => "http://localhost:52057";
        public override string SaveBaseUrl => "http://localhost:8081";
        public override string MyBaseUrl => "http://localhost:6757";
    }
}
