/*
 * Extends the word background with a looping, muted video placed after its image. A chain of
 * bindables derives the video URL from sense, then the cached file, whether that file exists, and
 * its path. These values drive the player's path, visibility and opacity. When the URL changes,
 * the video may be shown and it isn't cached yet, a download starts once the view is shown;
 * afterwards sense is refreshed so the chain is re-evaluated.
 */
using Domain.Services;
using Domain;
using UI.Modules;
using System.IO;
class VideoWordBackground : WordBackground
{
    Bindable<string> VideoUrl => sense.Get(x => ClientVerifiedVideoProvider.Current.TryGetUrl(x));
    /// <summary>
    /// An empty URL gives a null file; otherwise the file is looked up in the device cache under a
    /// name made safe from the URL.
    /// </summary>
    Bindable<FileInfo> VideoFile => VideoUrl.Get(x => x.HasValue() ? Device.IO.Cache.GetFile(x.ToSafeFileName()) : null);
    Bindable<bool> IsVideoDownloaded => VideoFile.Get(x => x?.Exists() == true);
    /// <summary>
    /// The path stays null until the file exists, so the player never gets a path to a missing
    /// download.
    /// </summary>
    Bindable<string> VideoFilePath => VideoFile.Get(x => IsVideoDownloaded == false ? null : x?.FullName);

    protected Bindable<bool> CanShowVideo => VideoUrl.Get(x => Locked == false && AllowVideo && x.IsEmpty() == false &&
         UserChoice == CardBackgroundOption.VideoOrImage && (UserSession.Online.Value || IsVideoDownloaded == true));

    readonly FitVideo Video = new FitVideo().Size(100.Percent());
    public bool AllowVideo = true;
  
    public VideoWordBackground()
    {
        // These two read IsVideoDownloaded without being derived from it, so they are told to
        // refresh whenever it changes.
        VideoFilePath.RefreshOn(IsVideoDownloaded);
        CanShowVideo.RefreshOn(IsVideoDownloaded);
        // Opacity stays 0 until the file is cached, even when CanShowVideo is already true because
        // the user is online.
        Video.Bind(x => x.Path, () => VideoFilePath)
            .Bind(x => x.Ignored, () => CanShowVideo, x => !x)
            .Bind(x => x.Opacity, () => IsVideoDownloaded, x => x == true ? 1 : 0);
        
        VideoUrl.Changed += OnVideoUrlChanged;
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await AddAfter(Image, Video);
    }

    void OnVideoUrlChanged()
    {
        if (CanShowVideo == false) return;
        if (IsVideoDownloaded) return;

        // The download is deferred until the view is shown, then runs on a new thread and is not
        // awaited.
        WhenShown(() => Thread.Pool.RunOnNewThread(Download)).RunInParallel();
    }

    public override void Dispose()
    {
        // Unsubscribing stops the URL bindable from calling back into this disposed view.
        VideoUrl.Changed -= OnVideoUrlChanged;
        base.Dispose();
    }

    async Task Download()
    {
        await Device.Network.FromCacheOrDownload(VideoUrl.Value.AsUri());
        // Refreshing sense re-runs the derived chain, so IsVideoDownloaded can turn true and the
        // player receives its path.
        sense.Refresh();
    }

    protected override string Type => CanShowVideo ? "Video" : base.Type;

    class FitVideo : Canvas
    {
        public string Path { get => Video.Path; set => Video.Path = value; }
        readonly VideoPlayer Video = new VideoPlayer { AutoPlay = true, Loop = true, IsMuted = true, BackgroundImageStretch = Stretch.Fill }
               .Size(100.Percent());

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Video, handleControlEvents: false);

            // Only on Android is the video resized to cover the canvas after it loads.
            if (Android)
                Video.LoadCompleted.Handle(AdjustVideo);
        }

        static bool Android => Device.OS.Platform == DevicePlatform.Android;

        void AdjustVideo()
        {
            if (Video.IsDisposed) return;

            var contentSize = Video.VideoSize;
            if (contentSize.Width == 0 || contentSize.Height == 0) return;

            // The video is scaled to cover the canvas: a 300x200 area with 640x360 content gives
            // ratios 0.47 and 0.56, the larger is used, and the result is 355x200, so the width is
            // cropped.
            var widthRatio = ActualWidth / contentSize.Width;
            var heightRatio = ActualHeight / contentSize.Height;
            var maxRatio = Math.Max(widthRatio, heightRatio);

            var maxWidth = (int)(contentSize.Width * maxRatio);
            var maxHeight = (int)(contentSize.Height * maxRatio);

            contentSize = new Size(maxWidth, maxHeight);

            UIWorkBatch.RunSync(() =>
            {
                ClipChildren = true;

                Video.Size(contentSize.Width + 2, contentSize.Height + 2);
                Video.Margin(top: (ActualHeight - contentSize.Height) / 2, left: (ActualWidth - contentSize.Width) / 2);
                var choiceRow = FindParent<ChoiceRow>();

                if (choiceRow is null)
                {
                    Video.Margin(top: (ActualHeight - contentSize.Height) / 2, left: (ActualWidth - contentSize.Width) / 2);
                    return;
                }

                // Inside a ChoiceRow, negative gaps are clamped to zero, and the video's X depends
                // on which row child holds this view: index 0 puts its right edge at this canvas's
                // right edge, and index 1 puts it at the parent's left.
                var hGapWidth = (ActualWidth - contentSize.Width).LimitMin(0) / 2;
                var vGapHeight = (ActualHeight - contentSize.Height).LimitMin(0) / 2;
                Video.Margin(top: vGapHeight, left: hGapWidth);

                var index = GetChildIndex(choiceRow);

                if (index is 0) Video.X(ActualX + ActualWidth - Video.ActualWidth);
                else if (index is 1) Video.X(Parent.ActualX);
            });
        }

        int GetChildIndex(ChoiceRow choiceRow)
        {
            // Walks up from the parent and returns the first view's index in the row's
            // AllChildren. It returns -1 if the walk reaches the row first.
            var currentView = Parent;
            while (currentView != choiceRow)
            {
                var foundIndex = choiceRow.AllChildren.IndexOf(currentView);
                if (foundIndex != -1) return foundIndex;
                else currentView = currentView.Parent;
            }

            return -1;
        }

        public override void Dispose()
        {
            Video?.Stop();
            Video?.Dispose();
            base.Dispose();
        }
    }
}
