/*
 * Runs a clock over a list of timed words. While playing, a pool thread wakes every 200 ms and
 * writes the time elapsed since TickerStart into the CurrentTime label. That label is the only
 * store of the current position, and Current reads it back. Jumping to a time or resuming rebases
 * TickerStart, so the clock carries on from the shown time. Every time change refreshes each row's
 * countdown and scrolls forward to the next upcoming word if it is off screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using static Olive.LocalTime;
using Zebble;
using UI.Templates;

namespace UI.Pages
{
    partial class WordSummaryStart : FixedTopNavbarPage
    {
        bool IsPlaying = true;
        TimeSpan Duration;
        VideoWords.Item[] Items;
        DateTime TickerStart;

        TimeSpan Current => TimeSpan.Parse(CurrentTime.Text);

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Title = Nav.Param<string>("Title")?.Summarize(30);
            Items = Nav.Param<VideoWords.Item[]>("DataSource");
            await List.UpdateSource(Items);
            // Playback ends 10 seconds after the latest word start: a last start of 95000 ms gives
            // 105 seconds.
            Duration = Items.MaxOrDefault(x => x.StartMillisecond).Milliseconds() + 10.Seconds();

            await WhenShown(() =>
            {
                TickerStart = UtcNow;
                Thread.Pool.RunOnNewThread(Tick);
            });
        }

        async Task ChangeTime()
        {
            var input = await Zebble.PromptAlert.Show("Jump to time", "For example to jump to 00:11:22 use any of the following formats:\n\n00:11:22  or  11:22  or  11,22  or  11 22");
            // "11 22" becomes "11:22" here and is later padded to "00:11:22". Other characters are
            // stripped on the next line.
            var value = ((input ?? string.Empty).Trim().Replace(" ", ":").Replace(",", ":").Replace(";", ":")).KeepReplacing("::", ":");

            value = value.Where(x => x.IsDigit() || x == ':').ToString("");
            while (value.OrEmpty().AllIndicesOf(":").Count() < 2)
                value = "00:" + value;

            // A time equal to or past Duration is ignored.
            if (TimeSpan.TryParse(value, out var result) && result < Duration)
            {
                SetTime(result);
                await UserTimeChanged();
            }
        }

        void SetTime(TimeSpan time) => CurrentTime.Text = DateTime.Today.Add(time).ToString("HH:mm:ss");

        async Task Tick()
        {
            while (true)
            {
                if (IsDisposing) return;
                await Task.Delay(200).ConfigureAwait(continueOnCapturedContext: false);
                if (IsPlaying)
                {
                    SetTime(UtcNow.Subtract(TickerStart));
                    // Reaching the end pauses through TogglePlay. The loop keeps running but does
                    // nothing until playback resumes, and it ends only when the page is disposing.
                    if (Current >= Duration) await TogglePlay();
                    else await OnTimeChanged();
                }
            }
        }

        async Task TogglePlay()
        {
            // The swap only works if the image path contains "Pause" or "Play".
            PlayButtonImage.Path = PlayButtonImage.Path.Replace(IsPlaying ? "Pause" : "Play", IsPlaying ? "Play" : "Pause");
            IsPlaying = !IsPlaying;
            if (IsPlaying) await UserTimeChanged();
        }

        Task UserTimeChanged()
        {
            // Backdates the start so that UtcNow minus TickerStart equals the shown time. A shown
            // 00:01:00 puts TickerStart one minute in the past.
            TickerStart = DateTime.UtcNow.Subtract(Current);
            return OnTimeChanged();
        }

        Task OnTimeChanged()
        {
            var next = Items.FirstOrDefault(x => x.StartMillisecond > Current.TotalMilliseconds);

            List.AllChildren.OfType<Card>().Do(c => c.Refresh());

            if (next != null)
            {
                var alreadyVisible = List.AllChildren.OfType<Card>().Where(x => x.IsVisibleOnScreen()).Any(x => x.Item.Value == next);

                if (!alreadyVisible)
                {
                    // The offset is the item's index times 120, so index 3 gives 360. The check
                    // below only scrolls down, never back up.
                    var targetY = Items.IndexOf(next) * 120;

                    if (BodyScroller.ScrollY < targetY)
                        BodyScroller.ScrollTo(targetY).RunInParallel();
                }
            }

            return Task.CompletedTask;
        }

        protected override bool ShowDailyProgress() => false;
    }
}
