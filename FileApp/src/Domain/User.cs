/*
 * Holds the signed-in learner's profile and word lists and handles session teardown. The
 * constructor builds the known and to-learn sets from ID strings and prunes learning progress to
 * words still marked to learn. KnowledgeOf classifies a word through a fixed order of checks.
 * DeleteSession, RemoveData and Logout combine an upload with removal of older UserFile versions.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zebble;
using UI;
using UI.Pages;

namespace Domain
{
    public class User : UserInfo
    {
        public Language NativeLanguage;
        public readonly LearningCollection Learnings;
        public SelectedImages ImageSelections;
        public readonly DailyPoints DailySeconds;
        public readonly WordCollection Known, Unknown;
        public static User Current;

        internal static void FindInstallAttribution() { }

        public string FullName => new[] { FirstName, LastName }.Trim().ToString(" ");

        public User(UserFile info, string knownWordIds, string unknownWordIds, LearningCollection learnings) : base(info)
        {
            Known = new WordCollection(knownWordIds);
            Unknown = new WordCollection(unknownWordIds);
            Learnings = learnings;
            // Learning entries whose key is not in Unknown are dropped, keeping progress only for
            // words still to learn.
            Learnings.RemoveWhere(v => Unknown.Lacks(v.Key));
            DailySeconds = new DailyPoints(info.DailySeconds);
        }

        internal WordKnowledge KnowledgeOf(string wordText)
        {
            wordText = wordText.ToLower();
            var word = Words.FindByText(wordText);
            if (word == null) return WordKnowledge.NotFound;
            return KnowledgeOf(word);
        }

        internal WordKnowledge KnowledgeOf(Word word)
        {
            // The first matching check wins. A rank under 300 gives Knew even if the word is in
            // Unknown, and Unknown beats Known. Ranks more than 1000 below the ideal range start
            // count as ProbablyKnew before the common-knowledge list is tried.
            if (word.Rank < 300) return WordKnowledge.Knew;
            if (Unknown.Contains(word.ID)) return WordKnowledge.ToLearn;
            if (Known.Contains(word.ID)) return WordKnowledge.Knew;
            if (word.Rank < WordRangeKnowledge.Ideal.RangeFrom - 1000) return WordKnowledge.ProbablyKnew;
            if (CommonKnowledge.Includes(word)) return WordKnowledge.Knew;
            return WordKnowledge.Uncertain;
        }

        public void DoNotWantIt(Word word)
        {
            Unknown.Remove(word);
            Known.Remove(word);
            Learnings.Remove(word.ID);
            UserFile.SaveInBackground();
        }

        public static bool IsRegistered()
        {
            var current = Current;
            if (current == null) return false;
            return current.Email.HasValue();
        }

        public static async Task DeleteSession()
        {
            // Upload the latest data before logout.
            try
            {
                await UserFile.Upload(automatic: false);
            }
            catch (Exception ex)
            {
                // When the upload fails, the error is shown and nothing is deleted, so the session
                // and local data stay as they were.
                Alert.Toast(ex.Message);
                return;
            }

            // Deletion failures of older versions are ignored, and Current is cleared before
            // UserFile.Initialize runs.
            UserFile.Delete();
            foreach (var oldFile in UserFile.GetOlderVersions())
            {
                try { await oldFile.DeleteAsync(); } catch { }
            }
            Current = null;
            await UserFile.Initialize();
        }

        public async Task RemoveData()
        {
            // Settings go back to their defaults and all word lists are emptied, then the cleared
            // state is uploaded with automatic set to false.
            NativeLanguage = null;
            LanguageLevel = null;
            LargeText = FeedbackGiven = SeeTranslations = CompletedAssessment = CompletedIntro = false;
            DefinitionPageVisited = 0;
            AutoPronounce = true;
            Known.ClearAll();
            Unknown.ClearAll();
            Learnings.Clear();
            foreach (var oldFile in UserFile.GetOlderVersions())
            {
                try { await oldFile.DeleteAsync(); } catch { }
            }
            await UserFile.Upload(automatic: false);
        }

        public async static Task Logout()
        {
            await DeleteSession();

            // Recent history and older file versions are removed, with deletion failures ignored,
            // before the UI cache is cleared and Start is shown.
            Recently.DeleteAll();

            var oldFiles = UserFile.GetOlderVersions();
            foreach (var oldFile in oldFiles)
            {
                try { await oldFile.DeleteAsync(); } catch { }
            }

            await UI.UIContext.ClearCache();
            await Nav.Go<Start>(PageTransition.SlideBack);

            // Check connectivity to Amazon, to give them a chance to warm up in parallel while user is on Start page.
            try
            {
                var url = "https://userfile-api.example/default/UserFile";
                // The one-second timeout caps the wait, and both the response and any error are
                // discarded.
                var response = await Device.Network.HttpClient(url, timeout: 1.Seconds()).GetAsync(url);
            }
            catch { }
        }

        public static string ImageUrl(string userId = null)
        {
            // With no ID given, the current user's ID is used. Their own photo comes from the
            // direct bucket URL and others from the CDN host, and the file name is a hash of the
            // ID.
            if (userId == null) userId = Current.UserId;

            var url = "https://ugc.cdn.example";
            if (userId == Current.UserId)
                url = "https://s3-eu-west-1.amazonaws.com/ugc.cdn.example";

            return url + "/photo/" + userId.ToIOSafeHash() + ".jpg";
        }

        public bool IncludeExamples(ContentType type) => IncludeExamples(type.ToString());

        public bool IncludeExamples(string type)
        {
            // An empty setting is filled with all four types and stored; the check is a substring
            // test on the comma-separated text.
            if (ExampleTypes.LacksValue()) ExampleTypes = "Video,Music,Quote,News";
            return ExampleTypes.Contains(type);
        }

        public TranslationLocation GetTranslationLocation() => TranslationLocation.TryParseAs<TranslationLocation>() ?? Domain.TranslationLocation.PerEnglishDefinition;

        public bool IsExperienced() => Unknown.Count() > 70;

        public Task AddPurchasedSubscription(string purchaseToken)
        {
            // The new token is appended, the list is trimmed and duplicates are removed, so adding
            // the same token twice leaves one copy; the returned task is the save.
            SubscriptionTokens = SubscriptionTokens.OrEmpty().Concat(purchaseToken).Trim().Distinct().ToArray();
            return UserFile.Save();
        }

        public string CurrentTheme()
        {
            if (DarkMode.IsAnyOf("Dark", "true", "True")) return "Dark";
            if (DarkMode.IsAnyOf("Light", "false", "False")) return "Light";
            return "Automatic";
        }

        internal IEnumerable<FreeProAgreement> GetFreeDeals()
        {
            // Entries are pipe-separated, and any entry for which Parse returns null is left out.
            return FreeDeals.OrEmpty().Split('|').Trim().Select(FreeProAgreement.Parse).ExceptNull();
        }
    }
}
