/*
 * Describes app features for the subscription screens. Each has a title, short and full text, an
 * icon path under Subscribe, an optional video link, and an event name that is handed on when the
 * plans page opens. The features are static instances grouped into the Free and Pro arrays, and
 * For picks the one that fits a subject. Video links join a configured video endpoint and a video
 * id, either as a page address or as a direct mp4 download chosen by language. VideoGuidesFeature
 * reuses the same shape for tutorial videos and adds a target address and a tap handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    public class Feature
    {
        /// <summary>
        /// Declared const so the static helpers can use it while the static feature fields are
        /// being initialized.
        /// </summary>
        private const string CloudflareAccount = "your-account-id";

        public string Title;
        public string Description;
        public string Icon;
        public string VideoUrl;
        public string EventName;
        public string FullDescription;
        public bool IsPro;
        /// <summary>
        /// Main constructor. The icon "Knowledge-Map" becomes "Subscribe/Knowledge-Map.png",
        /// summary goes into Description and description into FullDescription.
        /// </summary>
        public Feature(string title, string eventName, string icon, string summary, string url,string description)
        {
            Title = title;
            Description = summary;
            Icon = "Subscribe/" + icon + ".png";
            VideoUrl = url;
            EventName = eventName;
            FullDescription = description;
        }

        /// <summary>
        /// Video overload: the Uri is stored as text and FullDescription stays null.
        /// </summary>
        public Feature(string title, string eventName, string icon, string summary, Uri videoUrl) : this(title, eventName, icon, summary, url:videoUrl.ToString(), description: null)
        {
        }

        /// <summary>
        /// Text overload: VideoUrl stays null. The free features pass "" here, so their
        /// FullDescription is empty.
        /// </summary>
        public Feature(string title, string eventName, string icon, string summary, string description) : this(title, eventName, icon, summary, url:null, description)
        {
        }

        /// <summary>
        /// Opens the plans, telling them which feature led there.
        /// </summary>
        public Task Buy() => VM.Pages.Membership.Launch(EventName);

        /// <summary>
        /// Shows what the feature offers, with the way on to the plans.
        /// </summary>
        public Task Peek() => VM.Pages.FeatureDetailPopUp.Launch(this, promoting: true);

        /// <summary>
        /// Each access builds a new array over the shared static instances, so changes to an
        /// element are seen everywhere but changes to the array are not.
        /// </summary>
        public static Feature[] Free => new[] { KnowledgeMap, Context, SmartRepetition, ProgressTracking };
        /// <summary>
        /// Holds 13 entries in display order. Personalised and Offline are marked IsPro but do not
        /// appear in this array.
        /// </summary>
        public static Feature[] Pro => new[] { ProTips, PhotoVideo, AiChat, CustomLists, Lessons, Exams, Topics, Translations, WritingFeedback, Idioms, Chrome, UnlimitedHearts, NoAds, };

        /// <summary>
        /// Gives &lt;endpoint&gt;/&lt;id&gt;/downloads/default.mp4. The endpoint comes from
        /// ConfiguredEndpoints.Of with the "video" key and the built-in host address.
        /// </summary>
        static string CloudflareDownloadLink(string id) => SolveRio.ConfiguredEndpoints.Of("video", "https://customer-" + CloudflareAccount + ".cloudflarestream.com") + "/" + id + "/downloads/default.mp4";
        /// <summary>
        /// Wraps the page address from WebFrameCloudflare as a Uri.
        /// </summary>
        protected static Uri Cloudflare(string id) => (WebFrameCloudflare(id) ?? "").AsUri();
        protected static string WebFrameCloudflare(string id) => SolveRio.ConfiguredEndpoints.Of("video", "https://customer-" + CloudflareAccount + ".cloudflarestream.com") + "/" + id;

        /// <summary>
        /// Any code not listed, including null, falls to the discard arm, which uses the same id as
        /// "en".
        /// </summary>
        public static string GetSecondVideo(string languageCode) => languageCode switch
        {
            "de" => CloudflareDownloadLink("a08929d054e26d93e3ab11dc90a0603c"), // German
            "tr" => CloudflareDownloadLink("015db05017286181dfc58705533faed3"), // Turkish
            "ar" => CloudflareDownloadLink("6d2b4f17bb173cdee5a284be608ca238"), // Arabic
            "ja" => CloudflareDownloadLink("9cf6f79515634ac0af36edf7b0cd6581"), // Japanese
            "hi" => CloudflareDownloadLink("e497618f2bbd48c1d8e8ad84149cc607"), // Hindi
            "pt" => CloudflareDownloadLink("70ed80e5c462f967b6fcb476ace930a8"), // Portuguese
            "en" => CloudflareDownloadLink("47a53e8ea79ed2d07475a879e18819f1"), // English
            "es" => CloudflareDownloadLink("71ec012e8ada43bb93fc7f059dd66e13"), // Spanish
            "fa" => CloudflareDownloadLink("e8832061811db40d27ab3e7265bd812e"), // Persian
            _ => CloudflareDownloadLink("47a53e8ea79ed2d07475a879e18819f1"), // English
        };

        /// <summary>
        /// The exam check runs first, so a subject that is both an exam and phrases maps to Exams.
        /// </summary>
        public static Feature For(Subject subject)
        {
            if (subject.IsExam()) return Exams;
            if (subject.IsPhrases()) return Idioms;

            return Topics;
        }

        #region Free

        public static Feature KnowledgeMap = new("Knowledge map", "knowledge-map", "Knowledge-Map", "View the full list of words you know and need to learn.", "");



        public static Feature Context = new("Learn in context", "learn-context", "Learn-in-Context", "Get real-life examples of words through audio-visual learning.", "");

        public static Feature SmartRepetition = new("Smart repetition", "smart-repeat", "Smart-Repetition", "Review words at regular intervals and don't forget them.", "");
        public static Feature ProgressTracking = new("Progress tracking", "progress-track", "Progress-Tracking", "Monitor your learning progress on a daily, weekly, or monthly basis.", "");

        #endregion

        #region Pro

        /// <summary>
        /// IsPro is set by the object initializer after the constructor has run.
        /// </summary>
        public static Feature NoAds = new("No ads", "no-ads", "no-Ads", "Learn with no interruptions or annoying ads.", Cloudflare("0bb235076c7bf227503e8a4793386b2a")) { IsPro = true };

        /// <summary>
        /// Uses the text overload, so this entry has a full description but no video.
        /// </summary>
        public static Feature UnlimitedHearts = new("Unlimited hearts", "hearts", "unlimited-hearts", "Learn at your own pace and never run out of hearts.", "Work through your daily reviews faster without worrying about making mistakes.") { IsPro = true };

        public static Feature AiChat = new("Unlimited AI Chat", "chat", "AI-Chat_B", "Join the future of learning with Lexi as a practice buddy/tutor.", Cloudflare("738789c8f150b2fa163ad0f04a3ce93b")) { IsPro = true };

        public static Feature Translations = new("Translations", "translation", "translation", "Everything you need, translated to your native language.", "Confidently understand every example, pro tip, or even AI chat message.") { IsPro = true };

        public static Feature PhotoVideo = new("Word photos & videos", "wordvideo", "Word-photos-and-videos", "Over 500,000 clips to bring every word to life, because your memory is visual.", Cloudflare("2617d5576ebfb63a241a7a6462e79f82")) { IsPro = true };

        public static Feature Idioms = new("Idioms & phrases", "idioms", "Idioms_feature", "Speak English like a native, with over 8,000 everyday expressions.", Cloudflare("536389033435990edfbaa71827072345")) { IsPro = true };

        public static Feature WritingFeedback = new("Writing feedback", "writing", "Writing", "Improve your English writing with real-time AI feedback tips.", "Advance your grammar and vocabulary usage with smart personalised AI tips!") { IsPro = true };

        public static Feature Personalised = new("Personalised examples", "personalise", "Personalized-examples_B", "Enjoy word examples from your favourite people and TV shows.", Cloudflare("043c2cd8857dc9cf81f25f7554f626eb")) { IsPro = true };

        public static Feature Exams = new("IELTS & TOEFL Prep", "exams", "Exam-Prep_B", "Get a higher score by focusing on exam-specific word lists.", Cloudflare("a9474b2e2a6717748274cbf0a886bb7d")) { IsPro = true };

        public static Feature Topics = new("Topics & Word-lists", "topics", "Topics_B", "Focus on specific topics you need to master today.", Cloudflare("484f12ad10f6306d056b2fb9edc707da")) { IsPro = true };

        public static Feature Offline = new("Offline", "offline", "Offline_Feature", "Practice faster, anytime and anywhere.", Cloudflare("1835f223b2bbfb2c07704099b9470d89")) { IsPro = true };

        public static Feature Chrome = new("Chrome Extension", "chrome", "ChromeExtension", "Add words to your learning list while reading online.", Cloudflare("74913457a4baf526a7dcb8223b8a3d25")) { IsPro = true };

        public static Feature ProTips = new("Pro Tips", "pro-tips", "pro-tips", "Master every word's correct application for total English confidence.", Cloudflare("10139d5c79de3477355c51c5cba28557")) { IsPro = true };

        public static Feature CustomLists = new("Custom Word Lists", "custom-lists", "custom-lists", "Create your custom word list and organize words the way you like.", Cloudflare("57a178e3cac3153fccc93172821d283a")) { IsPro = true };

        public static Feature Lessons = new("Lessons", "lesson", "lessons", "Practice Speaking, Listening and writing while asking real questions?", Cloudflare("73bdbe294a87b40890c8430efabc5c58")) { IsPro = true };

        #endregion
    }

    /// <summary>
    /// Tutorial video entry. Its event name is always empty, and OnTapped is left for callers to
    /// assign.
    /// </summary>
    public class VideoGuidesFeature:Feature
    {
        public string PiorIcon;
        public string Targetrl;
        public Func<Task> OnTapped;

        /// <summary>
        /// videoUrl must not be null, since ToString is called on it.
        /// </summary>
        public VideoGuidesFeature(string title, string icon, string summary, string videoUrl, string targetUrl):
            base(title, "", icon, summary, url: videoUrl.ToString(), description: null)
        {
            // Keeps the raw icon name, while Icon carries the Subscribe prefix and .png suffix.
            PiorIcon = icon;
            Targetrl = targetUrl;
        }

        /// <summary>
        /// The three guides, in display order.
        /// </summary>
        public static VideoGuidesFeature[] VideoGuide=> new []{ DiscoverWords, PracticeWords, LessonsTutorial  };

        #region videos guide
        /// <summary>
        /// These use page addresses rather than mp4 downloads, and each has an empty target.
        /// </summary>
        public static VideoGuidesFeature DiscoverWords = new("Discover", "brain-focus", "Learn how to discover new words and add them to your knowledge map.", WebFrameCloudflare("2a4a60c9daa704c8ad1264ca7cf1400a"), "");
        public static VideoGuidesFeature PracticeWords = new("Practice", "copy-focus", "Learn how to review the new words you have discovered.", WebFrameCloudflare("fd41ebc50b2128543f3f048f8d0064ca"), "");
        public static VideoGuidesFeature LessonsTutorial = new("Lessons", "friends-focus", "Practice speaking, listening, and writing.", WebFrameCloudflare("63891699a75c267cc4cdf6bcbd781c7a"), "");
        #endregion
    }
}
