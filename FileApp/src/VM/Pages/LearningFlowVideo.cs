/*
 * Shows the second onboarding video for the user's native language only when its file is ready,
 * and otherwise skips straight to the next step. WarmUp must run earlier to start the download.
 * Launch then checks IsReady. Proceed marks onboarding complete and routes enterprise users home
 * and others to reminder setup.
 */
namespace VM.Pages
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Device;
    using Zebble.Mvvm;
    using Olive;
    using Domain;
    using System.Collections.Concurrent;

    partial class LearningFlowVideo : OnboardingVideoBase
    {
        /// <summary>
        /// One task per video URL; GetOrAdd in WarmUp means repeated calls reuse the same download.
        /// </summary>
        readonly ConcurrentDictionary<string, Task> DownloadQueue = new ConcurrentDictionary<string, Task>();

        /// <summary>
        /// Set once the video was found ready, so later launches keep showing the page without
        /// rechecking the download.
        /// </summary>
        bool Cached;

        /// <summary>
        /// Null when no URL is set or no download was started for it.
        /// </summary>
        Task Downloading => Video.Url.Value.IsEmpty() ? null : DownloadQueue.TryGet((string)Video.Url);

        private static User User => UserSession.Current;

        string Language => User.NativeLanguageCode;

        void ResetVideoUrl()
        {
            if (Video.Url.Value != null && Domain.Feature.GetSecondVideo(Language) == Video.Url.Value) return;
            Video.Url.Set(Domain.Feature.GetSecondVideo(Language));
        }

        bool IsReady => Downloading?.IsCompletedSuccessfully ?? false;

        public static Task Launch()
        {
            var page = The<LearningFlowVideo>();
            if (page.IsReady || page.Cached)
            {
                page.Cached = true;
                page.ResetVideoUrl();

                return ViewModel.Forward<LearningFlowVideo>(
                    x =>
                    {
                        x.Progress.Set(.875f);
                        x.PageTitle.Set("Learning with SolveRio");
                        x.SubtitlePath.Set("How-Do-You-Learn.tsv");
                    });
            }

            return UserSession.Current.IsFromEnterprise() ?
              VM.StartUp.GoHome() :
              ReminderTimes.Launch();
        }

        public void WarmUp()
        {
            ResetVideoUrl();

            DownloadQueue.GetOrAdd((string)Video.Url, x => Network.FromCacheOrDownload(x.AsUri()));
        }

        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();
            // Waits for the download as part of completing navigation; OrCompleted is applied
            // because Downloading may be null.
            await Downloading.OrCompleted();
        }

        protected override Task Proceed()
        {
            User.CompletedOnboarding = true;

            Video.TapMute();
            Video.ForceStopped.Set(true);

            return User.IsFromEnterprise() ?
                VM.StartUp.GoHome() :
                ReminderTimes.Launch();
        }
    }
}
