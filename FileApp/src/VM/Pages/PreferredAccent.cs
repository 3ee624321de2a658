/*
 * Lets the user choose an American or British accent while sample clips play. After navigation,
 * both clips are fetched, then after three seconds American plays and, one second after it ends,
 * British plays. StopPronouncing is checked between steps so playback halts once an accent is
 * picked, the user goes back, or the page is no longer active. Choosing an accent saves it, stops
 * audio, warms up LearningFlowVideo and opens LearningGoal.
 */
using System.Text;

namespace VM.Pages
{
    class PreferredAccent : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope, NavScope;
        public readonly Bindable<string> Selected;

        /// <summary>
        /// Reset on every NavigationCompleted and set by TapBack, so returning to the page replays
        /// the samples.
        /// </summary>
        bool GoingBack;

        public Bindable<bool> IsAmericanSelected => Selected.Get(x => x == "us");
        public Bindable<bool> IsBritishSelected => Selected.Get(x => x == "gb");
        Bindable<bool> IsAccentSelected => Selected.Get(x => x.HasValue());

        public static Task Launch() => Forward<PreferredAccent>(x =>
        {
            x.Progress.Set(0.125F);
            x.PageTitle.Set("Choose preferred accent");
            x.LottieFile.Set("Onboarding/01_Accent.json");
            x.Selected.Set(User.Voice);
        });

        protected override void NavigationCompleted()
        {
            Analytics.Record(OnboardingScope, "Enter");
            GoingBack = false;
            SayAccents().GetAwaiter();
        }

        static User User => UserSession.Current;

        bool StopPronouncing() => IsAccentSelected || GoingBack || !Equals(ActiveScreen, this);

        async Task SayAccents()
        {
            // The two fetches are awaited one after the other, so both are ready before the delay
            // starts.
            var (speakUs, speakGb) = (await SpeakText("American", "us"), await SpeakText("British", "gb"));

            await 3.Seconds().Delay();
            if (StopPronouncing()) return;

            Domain.AudioContext.Play(speakUs, "American", true, onDone: async () =>
            {
                if (StopPronouncing()) return;

                await 1.Seconds().Delay();

                if (!StopPronouncing()) await Domain.AudioContext.Play(speakGb, "British");
            }).RunInParallel();
        }

        /// <summary>
        /// The fetched content is decoded as UTF-8 text, and that string is what AudioContext.Play
        /// receives.
        /// </summary>
        static async Task<string> SpeakText(string text, string accent) =>
            await Device.Network.FromCacheOrDownload(SolveRio.UrlDiscovery.GetLexiVoiceUrl(text, accent).AsUri())
                .Get(x => x.ToString(Encoding.UTF8));

        async Task SetPreferredAccent(string accent)
        {
            // When OfflinePopUp.Launch returns true, the selection is abandoned and nothing is
            // saved.
            if (await OfflinePopUp.Launch()) return;

            Selected.Set(accent);
            User.Voice = accent;
            Analytics.Record(OnboardingScope, accent);

            StopVoice();

            The<LearningFlowVideo>().WarmUp();

            await LearningGoal.Launch();
        }

        public Task TapAmerican() => SetPreferredAccent("us");

        public Task TapBritish() => SetPreferredAccent("gb");

        public Task TapBack()
        {
            Analytics.Record(NavScope, "BackToStartPage");

            GoingBack = true;
            StopVoice();
            return Back();
        }

        static void StopVoice() => Domain.AudioContext.Stop();
    }
}
