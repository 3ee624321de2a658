/*
 * Builds an onboarding page that plays a video with an optional timed subtitle, a Skip button in
 * the navbar and a Continue button that stays dimmed until the video finishes or 30 seconds pass.
 * Subclasses supply the title, the video path and the subtitle resource, and both buttons end in
 * Proceed, which stops the player and can be overridden. Once the page is shown, a background loop
 * polls the player every 200 ms and displays the subtitle fragment covering the current time. The
 * Continue button's opacity doubles as the unlocked flag read by the tap handlers and IsSkipped.
 */
namespace UI.Pages
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Domain;
    using Olive;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Device;
    using UI.Templates;

    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/NewFlow/Video/OnboardingVideo.zbl")]
    abstract class OnboardingVideo : NavbarPageEmpty
    {
        static readonly AnalyticsScope OnboardingScope;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            SkipButton.Id = "SkipButton";
            SkipButton.Text = "Skip";
            SkipButton.On(x => x.Tapped, async () => await SkipTapped())
                .Set(x => x.Style.BackgroundColor = Colors.Transparent);
            var bigTitle = new BigTitle() { Translate = true, Text = GetTitle(), }.Set(x => x.Style.Margin(top: 20, right: 0, bottom: 10, left: 0));
            Player.Id = "Player";
            Player.AutoPlay = true;
            Player.Path = VideoUrl;
            Player.On(x => x.Tapped, VideoTapped).Set(x => x.Style.Margin(top: 40, right: 0, bottom: 10, left: 0));
            var subtitleCenter = new Center();
            SubtitleView.Id = "SubtitleView";
            // With no subtitle path the view is left out of the layout, and UpdateSubtitle also
            // returns early.
            SubtitleView.Ignored = SubtitlePath.IsEmpty();
            SubtitleView
                .Set(x => x.Style.Height = 120)
                .Set(x => x.Style.Width = 90.Percent())
                .Set(x => x.Style.Padding(15))
                .Set(x => x.Style.BackgroundColor = Colors.White)
                .Set(x => x.Style.TextAlignment = Alignment.Middle)
                .Set(x => x.Style.TextColor = "#3A1251");
            ButtonContainer.Id = "ButtonContainer";
            var buttonCenter = new Center();
            ContinueButton.Id = "ContinueButton";
            ContinueButton.Text = "Continue";
            // 0.35 marks the locked state, and the checks elsewhere compare opacity to exactly 1,
            // so any other unlock value would leave the button locked.
            ContinueButton.Opacity = 0.35f;
            ContinueButton.On(x => x.Tapped, async () => await ContinueTapped());
            await buttonCenter.Add(ContinueButton);
            await subtitleCenter.Add(SubtitleView);
            await ButtonContainer.Add(buttonCenter);
            await NavBar.Right.Add(SkipButton);
            await Body.AddRange(new View[] { bigTitle, Player, subtitleCenter, ButtonContainer });
        }
        
        protected abstract string GetTitle();
        protected abstract string SubtitlePath { get; }
        protected abstract string VideoUrl { get; }
        Fragment[] LoadSubtitle()
        {
            // The resource is tab separated: the first row holds the column headers, the second
            // row is skipped, and each later row starts with a "mm:ss-mm:ss" range followed by one
            // text column per language.
            var lines = Assembly.GetExecutingAssembly().LoadFile(SubtitlePath).ToLines()
                .Select(l => l.Split('\t')).ToArray();
            // For example, a header of time, en, fr with Language "fr" gives column 2; a language
            // not in the header falls back to column 1.
            var column = lines[0].IndexOf(x => x == Language);
            if (column == -1) column = 1;
            return lines.Skip(2).Select(row => new Fragment(row, column)).ToArray();
        }

        async Task UpdateSubtitle()
        {
            if (SubtitlePath.IsEmpty()) return;
            var parts = LoadSubtitle();
            // The loop stops once navigation leaves this page.
            while (Nav.CurrentPage == this)
            {
                // ConfigureAwait(false) keeps the polling off the UI thread, so reading the player
                // time and setting the text are marshalled through Thread.UI.Run.
                await Task.Delay(200).ConfigureAwait(false);
                if (!Player.IsReady) continue;
                await Thread.UI.Run(async () =>
                {
                    var currentTime = Player.CurrentTime;
                    if (!currentTime.HasValue) return;
                    var fragment = parts.FirstOrDefault(x => x.Covers(currentTime.Value));
                    // When no fragment covers the time, the previous text stays on screen.
                    if (fragment != null) SubtitleView.Text(fragment.Text);
                });
            }
        }

        protected string Language => UserSession.Current.NativeLanguageCode;

        /// <summary>
        /// Takes the second word of the split type name, so a type named OnboardingWelcomeVideo
        /// gives "Welcome". A single-word name would throw.
        /// </summary>
        string PageName => GetType().Name.SplitCamelCase().Split(" ")[1];

        protected virtual Task Proceed()
        {
            Player.Stop();
            return Task.CompletedTask;
        }

        public override void Dispose()
        {
            Player.Stop();
            base.Dispose();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Analytics.Record(OnboardingScope, $"{PageName} enter");
            ContinueButton.Translate();
            SkipButton.Translate();
            
            // Binding height to width keeps the player square.
            Player.Height.BindTo(Player.Width, x => x);
            if (Session.IsDark)
            {
                ContinueButton.TextColor(Colors.White)
                    .Background(SolveRioColors.Turquoise);
                SkipButton.TextColor(Colors.White);
            }
            // After 30 seconds the continue button gets full opacity.
            Task.Delay(30.Seconds()).ContinueWith(x => ContinueButton.Opacity = 1).RunInParallel();
            
            Player.FinishedPlaying.Handle(OnFinishedPlaying);
            // Polling starts on its own thread only after the page is shown, so the loop's
            // Nav.CurrentPage check can pass.
            await WhenShown(() =>
            {
                // start subtitle only when the page shown
                Thread.Pool.RunOnNewThread(UpdateSubtitle);
            });
        }

        void VideoTapped()
        {
            // Replay is only allowed once Continue is unlocked.
            if (ContinueButton.Opacity == 1)
            {
                Player.Stop();
                Player.Start();
            }
        }

        void OnFinishedPlaying()
        {
            ContinueButton.Opacity = 1;
        }

        Task ContinueTapped()
        {
            // Taps are ignored while the button is locked, whereas Skip has no such guard.
            if (ContinueButton.Opacity != 1) return Task.CompletedTask;
            Analytics.Record(OnboardingScope, $"{PageName} continue"); 
            return Proceed();
        }

        Task SkipTapped() 
        {
            Analytics.Record(OnboardingScope, $"{PageName} skip");
            return Proceed();
        } 

        /// <summary>
        /// Counts as skipped while Continue is still locked.
        /// </summary>
        protected virtual bool IsSkipped() => ContinueButton.Opacity != 1;

        public NavBarButton SkipButton = new NavBarButton();
        public VideoPlayer Player = new VideoPlayer();
        public Bold SubtitleView = new Bold();
        public Row ButtonContainer = new Row();
        public PrimaryButton ContinueButton = new PrimaryButton();

        /// <summary>
        /// Holds one subtitle row: a time range and the text from the chosen language column.
        /// </summary>
        class Fragment
        {
            readonly TimeSpan Start, End;
            public readonly string Text;
            public Fragment(string[] row, int column)
            {
                var durations = row[0].Split('-');
                // "01:05" parses to 1 minute 5 seconds; with no minute or second separator
                // present, ParseExact throws.
                Start = TimeSpan.ParseExact(durations[0], "mm\\:ss", null);
                End = TimeSpan.ParseExact(durations[1], "mm\\:ss", null);
                Text = row[column];
            }

            /// <summary>
            /// Both ends are inclusive, so at a shared boundary second the earlier row wins in
            /// FirstOrDefault. Empty text never covers a time, which leaves the previous line
            /// showing.
            /// </summary>
            public bool Covers(TimeSpan time) => Text.HasValue() && Start <= time && End >= time;
        }
    }
}
