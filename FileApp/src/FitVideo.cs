/*
 * Wraps a looping, muted, autoplaying video that fills this canvas. On Android, once the video
 * loads, AdjustVideo scales it like "cover": it keeps its aspect ratio, fills both dimensions and
 * is centered, with the overflow clipped. Inside a ChoiceRow it is placed by which ChoiceRow child
 * holds it.
 */
using System;
using System.Threading.Tasks;
using Olive;
using UI.Modules;
using Zebble;

class FitVideo : Canvas
{
    static bool Android => Device.OS.Platform == DevicePlatform.Android;

    public VideoPlayer Video
            = new VideoPlayer { AutoPlay = true, Loop = true, IsMuted = true, BackgroundImageStretch = Stretch.Fill }
            .Id("Video").Size(100.Percent());

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await Add(Video, awaitNativeAttachment: false);

        //Handling internal UpdateLayout, Not an issue for other platforms, temp fix for Android
        if (Android)
            Video.LoadCompleted.Handle(AdjustVideo);

    }

    public string Path { set => Video.Path = value; }

    /// <summary>
    /// Example: a 300x200 canvas and a 100x50 video give scales 3 and 4; the larger, 4, yields
    /// 400x200, sized 402x202 with margins top 0 and left -50.
    /// </summary>
    void AdjustVideo()
    {
        if (Video.IsDisposed) return;

        var contentSize = Video.VideoSize;
        // A zero video dimension would divide into infinity, so the adjustment is skipped.
        if (contentSize.Width == 0 || contentSize.Height == 0) return;
        var targetScaleX = ActualWidth / contentSize.Width;
        var targetScaleY = ActualHeight / contentSize.Height;
        var multiplier = Math.Max(targetScaleX, targetScaleY);
        var preferedWidth = (int)(contentSize.Width * multiplier);
        var preferedHeight = (int)(contentSize.Height * multiplier);
        contentSize = new Size(preferedWidth, preferedHeight);

        // All size, margin and position changes go in one synchronous UI batch.
        UIWorkBatch.RunSync(() =>
        {
            ClipChildren = true;

            // Two extra pixels in each direction are added to the computed size.
            Video.Size(contentSize.Width + 2, contentSize.Height + 2);

            Video.Margin(top: ((ActualHeight - contentSize.Height) / 2), left: ((ActualWidth - contentSize.Width) / 2));

            if (FindParent<ChoiceRow>() is ChoiceRow choiceRow)
            {
                var leftover = ActualWidth - contentSize.Width;
                var topOver = ActualHeight - contentSize.Height;
                // Here negative margins are clamped to 0, so overflow is handled by the X position
                // below.
                Video.Margin(top: (float)topOver.LimitMin(0) / 2, left: (float)leftover.LimitMin(0) / 2);

                var childIndex = GetChildIndex(choiceRow);
                // The first ChoiceRow child aligns the video's right edge with this canvas's right
                // edge; the second moves it to the parent's X.
                if (childIndex == 0)
                    Video.X(ActualX + ActualWidth - Video.ActualWidth);
                else if (childIndex == 1)
                    Video.X(Parent.ActualX);
            }
            else
            {
                Video.Margin(top: ((ActualHeight - contentSize.Height) / 2), left: ((ActualWidth - contentSize.Width) / 2));
            }
        });
    }

    /// <summary>
    /// Walks up from Parent and returns the index of the first ancestor that is listed in
    /// choiceRow.AllChildren, or -1 if it reaches choiceRow first.
    /// </summary>
    int GetChildIndex(ChoiceRow choiceRow)
    {
        View node = Parent;
        while (node != choiceRow)
        {
            var index = choiceRow.AllChildren.IndexOf(node);

            if (index != -1) return index;

            node = node.Parent;
        }

        return -1;
    }

    internal void Stop() => Video?.Stop();

    public override void Dispose()
    {
        // The video is stopped before it is disposed.
        Video?.Stop();
        Video?.Dispose();
        base.Dispose();
    }
}
