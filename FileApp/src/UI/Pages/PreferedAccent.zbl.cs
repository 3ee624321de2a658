/*
 * Onboarding step where the user picks an American or British accent. Once the page is shown,
 * SayAccents runs in the background. After a 3-second pause it downloads both pronunciations and
 * plays American, then British. The flags IsAccentSelected and IsGoingBack are set by the tap and
 * back handlers and stop that playback. A tap stores the choice in UserSession.Voice, moves
 * forward to EnglishLevel and stops the pronouncer.
 */
namespace UI.Pages
{
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;

    partial class PreferedAccent : OnboardingPage
    {
        static readonly AnalyticsScope OnboardingScope;
        static readonly AnalyticsScope NavScope;

        bool IsAccentSelected;
        bool IsGoingBack;

        protected override float Progress => 0.1f;

        protected override string PageTitle => "Choose preferred accent";

        protected override string LottieFile => "Onboarding/01_Accent.json";

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            American.Background(SolveRioColors.Cloud).TextColor(SolveRioColors.Eggplant).Translate().CenterAlign(false);
            British.Background(SolveRioColors.Cloud).TextColor(SolveRioColors.Eggplant).Translate().CenterAlign(false);

            Analytics.Record(OnboardingScope, "Enter");

            // RunInParallel lets the page carry on without waiting for the delay, the downloads
            // and the speech.
            await WhenShownOrPageRevisited(async () => SayAccents().RunInParallel());
        }

        async Task SayAccents()
        {
            if (await Session.IsOffline()) return;

            await Task.Delay(3.Seconds());

            var speakUs = await GetPronunciation("American", "us");
            var speakGb = await GetPronunciation("British", "gb");

            // Checked after the downloads, because the user may have tapped or gone back during
            // the delay or the fetches.
            if (IsAccentSelected || IsGoingBack) return;

            await Pronouncer.Speak(speakUs, "American", async () =>
            {
                // Runs when American finishes, so British is skipped if an accent was picked
                // meanwhile.
                if (IsAccentSelected) return;
                await Task.Delay(200);
                await Pronouncer.Speak(speakGb, "British", null);
            });
        }

        public override async Task OnRendered()
        {
            await base.OnRendered();

            var backButtons = NavBar.Left.AllChildren<ImageView>();
            if (backButtons.HasAny())
                backButtons.First().Set(x => x.Tapped.ClearHandlers()).Tapped.Handle(_ => GoBack());
        }

        async Task SetPreferredAccent(string accent)
        {
            (accent == "us" ? American : British).Background(SolveRioColors.Violet).TextColor(Colors.White);
            IsAccentSelected = true;
            Analytics.Record(OnboardingScope, accent);
            UserSession.Current.Voice = accent;
            await Nav.Forward<EnglishLevel>(null, PageTransition.SlideForward);
            // Playback is stopped after the forward navigation has been awaited.
            await Pronouncer.Stop();
        }

        Task AmericanTapped() => SetPreferredAccent("us");

        Task BritishTapped() => SetPreferredAccent("gb");

        /// <summary>
        /// Fetches the voice data from the URL built from the text and accent code, using the cache
        /// when available, and returns the response as UTF-8 text for Pronouncer.Speak.
        /// </summary>
        internal static async Task<string> GetPronunciation(string text, string accent)
        {
            return await Device.Network
                .FromCacheOrDownload(SolveRio.UrlDiscovery.GetLexiVoiceUrl(text, accent).AsUri(), 2, 30)
                .Get(x => x.ToString(Encoding.UTF8));
        }

        async Task GoBack()
        {
            IsGoingBack = true;
            Analytics.Record(NavScope, "BackToStartPage");
            if (Nav.CanGoBack()) await Nav.Back();
        }
    }
}
