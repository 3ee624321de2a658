/*
 * Shared behaviour for onboarding video pages: it records enter, continue, skip and mute events,
 * enables Continue when the video finishes or 20 seconds after it loads, and shows subtitles from
 * an embedded tab-separated file. On navigation a background loop checks the video position every
 * 200 ms and shows the matching subtitle row, stopping once another page becomes current.
 * Subclasses supply Proceed, which both tap handlers call after logging.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using VM.Components;
    using Zebble;
    using Zebble.Mvvm;

    abstract partial class OnboardingVideoBase : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope = Analytics.Onboarding["OB21 | Learning Flow Video"];
        public readonly Bindable<string> SubtitlePath = new Bindable<string>();
        public readonly Bindable<string> SubtitleText = new Bindable<string>();
        public readonly Bindable<bool> CanContinue = new Bindable<bool>();
        public readonly VideoFrame Video = new VideoFrame();

        /// <summary>
        /// Second word of the split class name, e.g. LearningFlowVideo gives "Flow".
        /// </summary>
        string PageName => GetType().Name.SplitCamelCase().Split(" ")[1];
        public Bindable<bool> HideSubtitle => SubtitlePath.Get(x => x.IsEmpty() || Session.SmallDevice);

        protected abstract Task Proceed();

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            OnboardingScope.Record(PageName + " enter");

            Thread.Pool.RunOnNewThread(UpdateSubtitle);
        }

        protected override void LeaveStarted()
        {
            Video.IsPlaying.Set(false);
            Video.ForceStopped.Set(true);

            base.LeaveStarted();
        }

        async void OnIsLoadedChanged()
        {
            if (Video.IsLoaded == false) return;

            // Continue unlocks 20 seconds after loading even if playback hasn't finished.
            await Task.Delay(20.Seconds());
            CanContinue.Set(true);
        }

        void OnIsFinishedChanged()
        {
            if (Video.IsFinished == false) return;
            CanContinue.Set(true);
        }

        public Task TapContinue()
        {
            // Seconds is the seconds component of CurrentTime, so 37 seconds is logged as
            // time_30sec.
            OnboardingScope.Record($"time_{Video.CurrentTime.Value.Seconds / 10}0sec");
            OnboardingScope.Record(PageName + " continue");
            return Proceed();
        }

        public Task TapSkip()
        {
            OnboardingScope.Record($"time_{Video.CurrentTime.Value.Seconds / 10}0sec");
            OnboardingScope.Record(PageName + " skip");
            return Proceed();
        }

        public void OnMuted()
        {
            if (Video.IsMuted)
                OnboardingScope.Record($"{PageName} mute");
        }

        async Task UpdateSubtitle()
        {
            if (HideSubtitle) return;

            var parts = GetSubtitle();
            while (ViewModel.Page == this)
            {
                await Task.Delay(200).ConfigureAwait(false);
                if (ViewModel.Page != this) return;

                var part = parts.FirstOrDefault(x => x.Covers(Video.CurrentTime.Value));
                // When no fragment covers the current time, the previous text stays shown.
                if (part != null) SubtitleText.Set(part.Text);
            }
        }

        Fragment[] GetSubtitle()
        {
            var rows = Assembly.GetExecutingAssembly().LoadFile(SubtitlePath)
                .ToLines().Select(l => l.Split('\t')).ToArray();
            var language = UserSession.Current.NativeLanguageCode;
            // Row 0 holds language codes as column headers; an unknown code falls back to column
            // 1.
            var column = rows[0].IndexOf(x => x == language);
            if (column == -1) column = 1; // English
            // Rows 0 and 1 are skipped; each later row becomes one fragment.
            return rows.Skip(2).Select(x => new Fragment(x, column)).ToArray();
        }

        class Fragment
        {
            readonly TimeSpan Start;
            readonly TimeSpan End;
            public readonly string Text;

            public Fragment(string[] row, int column)
            {
                // row[0] holds a range such as 01:05-01:12, parsed as minutes and seconds.
                var time = row[0].Split('-');
                Start = TimeSpan.ParseExact(time[0], @"mm\:ss", null);
                End = TimeSpan.ParseExact(time[1], @"mm\:ss", null);
                Text = row[column];
            }

            /// <summary>
            /// Inclusive at both ends; rows with empty text never match.
            /// </summary>
            public bool Covers(TimeSpan time) => Text.HasValue() && Start <= time && End >= time;
        }
    }
}
