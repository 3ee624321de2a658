/*
 * Builds a voice-message row from a play button and a bar that imitates playback progress.
 * DynamicProgress finds the sibling PlayVoiceButton through its parent when initialized and
 * subscribes to its events. It starts a 500 ms timer when playback begins and widens the inner bar
 * by a fixed step on each tick. The bar resets to zero width when playback stops or ends.
 */
using Domain;
using Olive;
using System.IO;
using System.Linq;
using System.Timers;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    class VoiceMessage : Row
    {
        double Seconds;
        PlayVoiceButton PlayVoiceButton;
        DynamicProgress ProgressBar;

        public VoiceMessage(FileInfo file, string text, double seconds, Color progressBackground, Color color)
        {
            Seconds = seconds;
            PlayVoiceButton = new PlayVoiceButton(file, text).Width(10.Percent());
            ProgressBar = new DynamicProgress(progressBackground, color, seconds).Width(88.Percent());
            this.BorderRadius(10).Padding(vertical: 3, horizontal: 8);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            this.Height(PlayVoiceButton.ActualHeight + Padding.Vertical() * 2);
            ProgressBar.MiddleAlign();
            PlayVoiceButton.MiddleAlign().Margin(right: 5);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            // The play button must be added before the bar, because DynamicProgress looks it up
            // among the parent's children in its own OnInitialized.
            await Add(PlayVoiceButton);
            await Add(ProgressBar);
        }
    }
    class DynamicProgress : Row
    {
        /// <summary>
        /// A System.Timers timer raises Elapsed on a thread-pool thread, and with AutoReset it
        /// keeps ticking until stopped.
        /// </summary>
        Timer Timer = new Timer(500);
        Canvas ProgressBar = new Canvas();
        double Step;
        double Seconds;

        public DynamicProgress(Color overallColor, Color progressColor, double seconds)
        {
            this.Background(overallColor).Height(4).BorderRadius(2).Width(100.Percent());
            ProgressBar.Background(progressColor).Width(0).Height(100.Percent());
            Timer.Elapsed += OnTimedEventAsync;
            Timer.AutoReset = true;
            Seconds = seconds;
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // At two ticks per second each tick adds width / seconds / 2; for example, a width of
            // 200 over 10 seconds gives 10 per tick, which fills the bar in 20 ticks, or 10
            // seconds.
            Step = ActualWidth / Seconds / 2;
        }
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await Add(ProgressBar);
            // First throws if the parent holds no PlayVoiceButton.
            var playButton = Parent.AllChildren<PlayVoiceButton>().First();
            playButton.ButtonTapped.Handle(ProgressHandling);
            playButton.VoiceEnded.Handle(OnVoiceEnded);
        }

        //شبیه سازی یک پروگرس بار در حین پخش فایل صوتی
        void OnTimedEventAsync(object source, ElapsedEventArgs e) => ProgressBar.Width((ProgressBar.ActualWidth + Step).LimitMax((double)ActualWidth));

        void OnVoiceEnded()
        {
            Timer.Stop();
            ProgressBar.Width(0);
        }
        /// <summary>
        /// A false value resets the bar to zero instead of pausing it, so playback always restarts
        /// the bar from empty.
        /// </summary>
        async Task ProgressHandling(bool isPlaying)
        {
            if (isPlaying)
                Timer.Start();
            else
            {
                Timer.Stop();
                ProgressBar.Width(0);
            }
        }
    }
}
