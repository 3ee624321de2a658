/*
 * Vertical sticky scroll that jumps to its bottom when the keyboard shows and returns to the saved
 * offset when it hides. A snap is skipped while disposing, if the user scrolled short of the
 * bottom within the last 3 seconds, or if already at the bottom. SnapToBottom tries twice, 200 ms
 * apart. Keyboard events are device-wide, so Dispose unsubscribes both handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

internal class VSnappedStickyScroll : VStickyScroll
{
    float OriginScrollY;
    DateTime? LastUserScrolled;

    public VSnappedStickyScroll()
    {
        this.On(x => x.UserScrolledVertically, OnUserScrolledVertically);
        Device.Keyboard.Shown += OnKeyboardShown;
        Device.Keyboard.Hidden += OnKeyboardHidden;
    }

    public void Reset() => LastUserScrolled = null;

    public async Task SnapToBottom()
    {

        await Snap();
        await Task.Delay(200);
        await Snap();
    }

    void OnUserScrolledVertically()
    {
        // Only scrolls that stop short of the bottom count, so reaching the bottom doesn't block
        // snapping.
        if (ScrollY < MaxPossibleScroll()) LastUserScrolled = DateTime.UtcNow;
    }

    /// <summary>
    /// Content height minus viewport, floored at 0: a 900-tall child in a 600-tall view gives 300;
    /// a shorter or missing child gives 0.
    /// </summary>
    float MaxPossibleScroll() => ((AllChildren.SingleOrDefault()?.ActualHeight ?? 0) - ActualHeight).LimitMin(0);

    void OnKeyboardShown()
    {
        OriginScrollY = ScrollY;
        SnapToBottom().GetAwaiter();
    }

    void OnKeyboardHidden() => ScrollTo(OriginScrollY);

    public override void Dispose()
    {
        Device.Keyboard.Shown -= OnKeyboardShown;
        Device.Keyboard.Hidden -= OnKeyboardHidden;
        base.Dispose();
    }

    async Task Snap()
    {
        if (IsDisposing) return;

        if (LastUserScrolled > DateTime.UtcNow.Subtract(3.Seconds())) return;

        var scrollTo = MaxPossibleScroll();
        if (ScrollY >= scrollTo) return;

        await ScrollTo(scrollTo);
    }
}
