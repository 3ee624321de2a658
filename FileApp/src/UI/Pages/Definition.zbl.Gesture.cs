/*
 * Lets the user drag the page with a pan gesture, then on release either throws it off screen and
 * closes it or animates it back to where it started. OnPanningHandle drops pan events that arrive
 * while one is still being applied. OnPanFinishedHandle waits for that work to end, then posts
 * OnPanFinished to the UI thread. The first pan records the origin that the revert animation later
 * returns to.
 */
using Zebble; using System; using System.Diagnostics.CodeAnalysis; using System.Threading.Tasks; using Olive;

namespace UI.Pages
{
partial class Definition 
{
    float? OriginX, OriginY;
    bool IsProcessingPan;

    public bool PanFinishedHandlingEventRaised = false;

    void OnPanningHandle(PannedEventArgs ev)
    {
        // A pan event that arrives while the previous one is still running is dropped, not queued.
        if (IsProcessingPan) return;
        IsProcessingPan = true;

        try { OnPanning(ev); }
        finally { IsProcessingPan = false; }
    }

    async Task OnPanFinishedHandle(PannedEventArgs ev)
    {
        PanFinishedHandlingEventRaised = true;

        // wait until the last processing complete
        do { await Task.Delay(5); } while (IsProcessingPan);

        // The posted lambda only starts OnPanFinished; the returned task is not awaited.
        Thread.UI.Post(() => OnPanFinished(ev).GetAwaiter());
    }

    public virtual void OnPanning(PannedEventArgs ev)
    {
        RecordOriginPosition();

        var xDiff = ev.To.X - ev.From.X;
        var yDiff = ev.To.Y - ev.From.Y;

        // A pan with no movement leaves the position unchanged.
        if (xDiff == 0 && yDiff == 0) return;

        var newX = ActualX + xDiff;
        var newY = ActualY + yDiff;

        Update(newX, newY);
    }

    public virtual async Task OnPanFinished(PannedEventArgs ev)
    {
        // Only vertical speed decides: |Y| above 0.2 dismisses, e.g. Y = -0.5 moves the page 50
        // units up over 200 ms while fading it out.
        if (ShouldDismiss(ev.Velocity))
        {
            var targetX = ActualX + (ev.Velocity.X * 100);
            var targetY = ActualY + (ev.Velocity.Y * 100);

            this.Animate(200.Milliseconds(), AnimationEasing.EaseOut, x => x.X(targetX).Y(targetY).Opacity(0))
                .RunInParallel();

            // Exit runs 220 ms later, just after the 200 ms fling animation ends.
            Task.Delay(220).ContinueWith(x => Exit()).RunInParallel();
        }
        else
        {
            await RevertToOriginPosition();
        }

        PanFinishedHandlingEventRaised = false;
    }

    void RecordOriginPosition()
    {
        // The origin is kept from the first pan and is not reset here, so every later revert
        // returns to that same point.
        if (OriginX.HasValue) return;
        OriginX = ActualX; OriginY = ActualY;
    }

    protected Task RevertToOriginPosition() => this.Animate(_ => Update(OriginX, OriginY));

    void Update(float? x, float? y) => this.BatchUpdate(v => v.X(x).Y(y));

    bool ShouldDismiss(Point velocity) => velocity.Y.Abs() > 0.2f;
}
}
