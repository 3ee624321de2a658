/*
 * Hosts a video ad with a mute toggle, a countdown counter and an Open button laid over the
 * player. A thread timer decrements RemainingSeconds once per second, starting from WaitTime. When
 * the count reaches zero or the video finishes, the timer is disposed and the ad counts as ended,
 * which allows dismissal and turns the counter into an "x". Tapping the counter after that stops
 * playback and raises PlayEnded. Callers set WaitTime and VideoPath before initialization, and the
 * path reaches the player only once the view is shown.
 */
namespace UI.Pages
{
    using System;
    using System.Threading.Tasks;
    using Olive;
    using Zebble.Services.Css;
    using Zebble;
    using UI.Templates;
    using Domain;

    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Pro/Ads/Hosts/VideoAdHost.zbl")]
    class VideoAdHost : Empty, IDismissibleView
    {
        /// <summary>
        /// Bound to the Counter text, so each Set refreshes the displayed value.
        /// </summary>
        readonly Bindable<int> RemainingSeconds = new();
        System.Threading.Timer Timer;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Player.Id = "Player";
            Player.Loop = false;
            Player.AutoPlay = true;
            ControlOverlay.Id = "ControlOverlay";
            ToggleButton.Id = "ToggleButton";
            ToggleButton.On(x => x.Tapped, ToggleTapped);
            Counter.Id = "Counter";
            Counter.On(x => x.Tapped, async () => await CounterTapped()).Bind("Text", () => RemainingSeconds, GetCounterText);
            TextOverlay.Id = "TextOverlay";
            Icon.Id = "Icon";
            Icon.Path = "Images/logo.png";
            var titleStack = new Stack();
            Title.Id = "Title";
            Title.Text = "SolveRio";
            Subtitle.Id = "Subtitle";
            Subtitle.Text = "subtitle must be 27 char";
            OpenButton.Id = "OpenButton";
            OpenButton.Text = "Open";
            OpenButton.On(x => x.Tapped, async () => await OpenTapped());
            await titleStack.AddRange(new View[] { Title, Subtitle });
            await ControlOverlay.AddRange(new View[] { ToggleButton, Counter });
            await TextOverlay.AddRange(new View[] { Icon, titleStack, OpenButton });
            await Body.AddRange(new View[] { Player, ControlOverlay, TextOverlay });
        }
        
        public bool IsEnded => RemainingSeconds.Value <= 0;
        public TimeSpan WaitTime { get; set; }
        public string VideoPath { get; set; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The first tick comes one second later on a pool thread, after RemainingSeconds has
            // been set below.
            Timer = new System.Threading.Timer(OnCount, null, 1.Seconds(), 1.Seconds());

            // Fractions are truncated, so a WaitTime of 5.5 s counts 5, 4, 3, 2, 1 and then shows
            // "x". With a zero WaitTime the ad is ended at once, but the timer runs until its
            // first tick drops the count to -1 and disposes it.
            RemainingSeconds.Set((int)WaitTime.TotalSeconds);
            Player.FinishedPlaying.Handle(OnFinishedPlaying);
            UpdateToggleIcon();

            await WhenShown(() =>
            {
                Player.Path = VideoPath;
            });
        }

        public override void Dispose()
        {
            Player.Stop();
            Timer?.Dispose();
            base.Dispose();
        }

        void OnCount(object state)
        {
            RemainingSeconds.Set(RemainingSeconds.Value - 1);
            UpdateTimerState();
        }

        void OnFinishedPlaying()
        {
            // Finishing the video ends the countdown however many seconds remain.
            RemainingSeconds.Set(0);
            UpdateTimerState();
        }

        void UpdateTimerState()
        {
            // Disposing only at the end keeps the timer ticking while time remains; nulling it
            // keeps Dispose from acting on it again.
            if (!IsEnded) return;
            Timer?.Dispose();
            Timer = null;
        }

        /// <summary>
        /// Shows "x" once ended; otherwise LimitMin(0) keeps the displayed number from going
        /// negative.
        /// </summary>
        string GetCounterText(int _) => "x".OnlyWhen(IsEnded).Or(RemainingSeconds.Value.LimitMin(0).ToString());

        protected virtual async Task CounterTapped()
        {
            // Taps before the countdown ends do nothing.
            if (!IsEnded) return;
            Player.Stop();
            await PlayEnded.Raise();
        }

        void ToggleTapped()
        {
            Player.IsMuted = !Player.IsMuted;
            UpdateToggleIcon();
        }

        void UpdateToggleIcon()
        {
            // Picks the volume-x icon when muted and volume-active otherwise.
            ToggleButton.Path("Images/Icons/white/volume-" + (Player.IsMuted ? "x" : "active") + ".png");
        }

        protected virtual async Task OpenTapped()
        {
            Player.Stop();
            return;
        }

        /// <summary>
        /// Dismissal follows IsEnded, so the host cannot be dismissed until the countdown or the
        /// video ends.
        /// </summary>
        public bool CanBeDismissed => IsEnded;

        public VideoPlayer Player = new VideoPlayer();
        public Row ControlOverlay = new Row();
        public ImageView ToggleButton = new ImageView();
        public TextView Counter = new TextView();
        public Row TextOverlay = new Row();
        public ImageView Icon = new ImageView();
        public TextView Title = new TextView();
        public TextView Subtitle = new TextView();
        public PrimaryButton OpenButton = new PrimaryButton();

        public AsyncEvent PlayEnded = new("PlayEnded");
    }
}
