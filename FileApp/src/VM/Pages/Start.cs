/*
 * Entry page of onboarding that shows user comments and wipes the current user's data every time
 * navigation to it completes. From here the user starts onboarding or logs in, and after repeated
 * taps can open A/B test management.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    partial class Start : FullScreen
    {
        public readonly static AnalyticsScope OnboardingScope = new AnalyticsScope("OB01 | Start");
        public readonly BindableCollection<Comments.Item> Comments = new BindableCollection<Comments.Item>();

        /// <summary>
        /// Taps left before TapABTest opens test management.
        /// </summary>
        int DevelopOptionTapCount = 10;

        public static Task Launch()
        {
            return ViewModel.Go<Start>(x => x.Comments.Replace(Domain.Comments.All));
        }

        static User User => UserSession.Current;

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            // Runs on each arrival, so returning here starts a fresh profile with a new id.
            RemoveUserData();
            OnboardingScope.Record("Enter");
        }

        static void RemoveUserData()
        {
            // A new random id separates the fresh profile from the previous one.
            User.UserId = Guid.NewGuid().ToString();
            User.Email = string.Empty;
            User.Ticket = string.Empty;
            User.TranslateUI = false;
            User.NativeLanguage = null;
            User.Voice = null;
            User.LanguageLevel = LanguageLevels.Unknown;
            User.Learnings.Clear();
            User.Known.ClearAll();
            User.Unknown.ClearAll();
            User.Actions.Clear();
            User.RecordedEventsString = string.Empty;
            User.ShownGuidesString = string.Empty;
            User.CustomWordLists = new();
            User.CustomSenseLists = new();
            UserAvatar.ClearUserAvatar();
            // Deletes every flag file, those kept in sub-folders included.
            StorageManager.Flag.Delete(recursive: true);
            Session.DismissAllGuides = false;
        }

        public Task TapStart()
        {
            OnboardingScope.Record("GetStartedTapped");
            return LanguageSelection.Launch(false);
        }

        public Task TapLogin()
        {
            OnboardingScope.Record("LoginTapped");
            return LoginOptions.Launch();
        }

        public Task TapABTest()
        {
            // Post-decrement: the first ten taps only count down from 10 to 1; the eleventh and
            // every later tap open the page.
            if (DevelopOptionTapCount-- > 0) return Task.CompletedTask;
            return ABTestManage.Launch();
        }
    }
}
