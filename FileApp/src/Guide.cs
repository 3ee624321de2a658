/*
 * Backstage overlay that shows the view model's current guide tip as a dimmed cover with a rounded
 * hole over the target view, a transparent hit area over that target, and a bubble with a pointer
 * triangle, text, icon and speaker toggle. Changes to HasGuide show or hide it, changes to
 * GuideTask move the hit area, and navigation dismisses and recycles a guide that is being shown.
 * Show freezes the parent's scroll views, then on another thread fills the text, places the
 * bubble, renders the cover, and either defers or shows and asks the model to speak. A dismissing
 * tap unfreezes scrolling, hides the overlay and tells the model.
 */
using UI;
using System;
using System.Threading.Tasks;
using Zebble;
using Domain;
using Zebble.Mvvm;
using VM.Components;
using VM.Pages;
using System.Linq;
using SkiaSharp;
using Olive;
using Guide_vm = VM.Components.Guide;

public class Guide : Backstage, ITemplate<Guide_vm>
{
    /// <summary>
    /// True only while base Show is being awaited inside Show, so OnNavigating acts only during
    /// that window.
    /// </summary>
    bool IsActualShowing;

    #region Constructor

    readonly Guide_vm Model = ViewModel.The<Guide_vm>();
    readonly ImageView Cover = new ImageView().Size(100.Percent()).Absolute(true).X(0).Y(0);
    readonly ImageView DummyCover = new ImageView().Absolute(true).Background(color: SolveRioColors.Transparent);
    readonly Stack Wrapper = new Stack().Size(Length.AutoStrategy.Content).CenterHorizontally();
    readonly TheTriangle UpTriangle = new TheTriangle().Alignment(Alignment.Bottom);
    readonly ContentFrame Box = new ContentFrame().Width(200);
    readonly SolveRioImage AlexIcon = new SolveRioImage().Xl().CenterHorizontally();
    readonly TextView Text = new TextView().TextAlignment(Alignment.Center).TextColor(SolveRioColors.Text).Font(18).Bold().Translate();
    readonly Floating SpeakerIconWrapper = new Floating().TopRight();
    readonly SpeakerIcon SpeakerIcon = new SpeakerIcon().Sm().CenterHorizontally();
    readonly TheTriangle DownTriangle = new TheTriangle().Alignment(Alignment.Top);

    public Guide()
    {
        // While the Loading screen is active the constructor returns early, leaving no styling,
        // bindings or subscriptions.
        if (ViewModel.ActiveScreen is Loading) return;

        this.BackgroundColor(SolveRioColors.Transparent).NoAutoFlash();

        // The speaker wrapper is ignored in layout whenever the model reports no audio.
        SpeakerIconWrapper.Bind(nameof(Ignored), comesFrom: () => Model.HasAudio, convert: x => !x);
        SpeakerIcon.Bind(nameof(SpeakerIcon.IsMuted), () => Model.IsMuted).On(x => x.Tapped, action: () => { Model.TapSpeaker(); });

        Model.HasGuide.Changed += OnHasGuideChanged;
        Nav.Navigating.Event += OnNavigating;
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // Places the hit area over the current target once; later task changes reposition it
        // through the subscription added at the end.
        OnGuideChanged();
        DummyCover.Touched.Handle(TapDismiss);
        Cover.Tapped.Handle(TapDismiss);
        await AddRange(Cover, DummyCover, Wrapper);
        await Wrapper.AddRange(UpTriangle, Box, DownTriangle);
        await Box.AddRange(AlexIcon, new VGap().Xs(), Text, SpeakerIconWrapper);
        await SpeakerIconWrapper.Add(SpeakerIcon);
        Model.GuideTask.Changed += OnGuideChanged;
    }

    public void OnGuideChanged()
    {
        if (Model.GuideTask?.Value == null) return;
        DummyCover.X(Model.GuideTask.Value.TargetView.CalculateAbsoluteX())
            .Y(Model.GuideTask.Value.TargetView.CalculateAbsoluteY())
            .Width(Model.GuideTask.Value.TargetView.ActualWidth)
            .Height(Model.GuideTask.Value.TargetView.ActualHeight);
    }

    #endregion Constructor

    /// <summary>
    /// Events are skipped unless the parent is visible on screen, which includes having no parent.
    /// </summary>
    bool ShouldSkip => Parent?.IsVisibleOnScreen() != true;

    void OnHasGuideChanged()
    {
        if (ShouldSkip) return;
        // Show and Hide are started without awaiting them.
        if (Model.HasGuide) Show().GetAwaiter();
        else Hide().GetAwaiter();
    }

    void OnNavigating()
    {
        if (ShouldSkip) return;
        if (IsActualShowing)
        {
            Model.TapDismiss(false);
            Model.RecycleCurrentGuide();
        }
    }

    public override void Dispose()
    {
        Model.HasGuide.Changed -= OnHasGuideChanged;
        Nav.Navigating.Event -= OnNavigating;
        base.Dispose();
    }

    #region Dismiss
    async Task TapDismiss(TouchEventArgs args)
    {
        // A tap on the cover is ignored when the current task marks its view as tappable; other
        // taps, such as on the hit area, go on to dismiss.
        if (args.View == Cover)
            if (Model.GuideTask.Value?.TappableView ?? false)
                return;

        // Undoes the scroll freeze applied by Show.
        ChangeScrollingStatus(status: true);
        await Hide();

        Model.TapDismiss(false);
    }
    #endregion

    #region Initialization

    void InitializeViews(Guide_vm.HelpTask lastGuideTask)
    {
        Text.Text = (lastGuideTask?.Text).Or(string.Empty);
        AlexIcon.Path("images/Lexi/smile.png");
        UpTriangle.Of("point-up");
        DownTriangle.Of("point-down");
    }

    #endregion

    public override async Task Show()
    {
        // Captured before switching threads, so the text matches the task current when Show was
        // called, while positioning and the cover read the model again later.
        var lastGuideTask = Model.GuideTask.Value;
        ChangeScrollingStatus(status: false);
        Thread.Pool.RunActionOnNewThread(async () =>
        {
            InitializeViews(lastGuideTask);
            PositionTheText();
            Cover.ImageData(GenerateCover());

            // When deferred, the overlay is not shown and the model is not asked to speak.
            if (DeferShowingGuide())
                return;

            IsActualShowing = true;
            await base.Show();
            IsActualShowing = false;

            await Model.TryToSpeak(isForced: false);
        });
    }

    /// <summary>
    /// Returns true when there is no guide, or when the target is off screen and belongs to a page
    /// other than the current one, in which case that guide is recycled first.
    /// </summary>
    bool DeferShowingGuide()
    {
        if (Model.HasGuide)
        {
            if (Model.GuideTask.Value?.TargetView.IsVisibleOnScreen() == false)
            {
                if (Model.GuideTask.Value?.TargetView.FindParent<Page>() != Nav.CurrentPage)
                {
                    Model.RecycleCurrentGuide();
                    return true;
                }
            }
        }

        return !Model.HasGuide;
    }

    /// <summary>
    /// Sets EnableScrolling on every scroll view under the parent, freezing or releasing the
    /// content behind the overlay.
    /// </summary>
    void ChangeScrollingStatus(bool status)
        => Parent.AllDescendants<ScrollView>().Do(x => x.EnableScrolling = status);

    void PositionTheText()
    {
        if (!Model.HasGuide)
            return;

        var task = Model.GuideTask.Value;

        var position = task.Position;
        var size = task.Size;

        float bottom = position.Y + size.Height;

        // The bubble goes above a target whose bottom lies in the lower half of the root: with
        // root height 800 and a target at Y 500 of height 60, bottom 560 exceeds 400, so it goes
        // up.
        if (bottom > View.Root.ActualHeight / 2)
            GoUp();
        else
            GoDown();

        void GoUp()
        {
            UpTriangle.Ignored(true);
            Box.Margin(0, bottom: -5);
            DownTriangle.Ignored(false);
            // Puts the wrapper's bottom edge at the target's top.
            Wrapper.Y(position.Y - Wrapper.ActualHeight);
        }

        void GoDown()
        {
            Wrapper.Y(bottom);
            UpTriangle.Ignored(false);
            Box.Margin(0, top: -5);
            DownTriangle.Ignored(true);
        }

        // Flips if the first choice overflows an edge; the bottom check runs last, so when both
        // overflow the bubble ends up above.
        if (Wrapper.ActualY < 0)
            GoDown();

        if (Wrapper.CalculateAbsoluteBottom() > View.Root.ActualHeight)
            GoUp();
    }

    /// <summary>
    /// Builds a PNG the size of this view in device pixels, filled with the backstage colour, with
    /// a scaled 15-radius rounded rectangle cleared over the target so it shows through; with no
    /// guide it returns an empty array.
    /// </summary>
    byte[] GenerateCover()
    {
        if (!Model.HasGuide)
            return [];

        var screenSize = Device.Scale.ToDevice(this.Size());
        var radius = Device.Scale.ToDevice(15);

        using var coverImage = new SKBitmap((int)screenSize.Width, (int)screenSize.Height);
        using var canvas = new SKCanvas(coverImage);

        canvas.Clear(SolveRioColors.BackstageBackground.Value.ToSKColor());

        var taskPosition = Device.Scale.ToDevice(Model.GuideTask.Value.Position);
        var taskSize = Device.Scale.ToDevice(Model.GuideTask.Value.Size);

        using var paint = new SKPaint
        {
            BlendMode = SKBlendMode.Clear,
            Color = SKColor.Empty,
            IsAntialias = true
        };

        // The Clear blend mode erases the pixels under the shape instead of painting them, which
        // makes the hole transparent.
        canvas.DrawRoundRect(taskPosition.X, taskPosition.Y, taskSize.Width, taskSize.Height, radius, radius, paint);

        using var image = SKImage.FromBitmap(coverImage);
        return image.Encode(SKEncodedImageFormat.Png, 100).ToArray();
    }

    public class TheTriangle : Icon
    {
        public TheTriangle()
        {
            this.Sm().CenterHorizontally().Stretch(Stretch.Default);
        }

    }
}
