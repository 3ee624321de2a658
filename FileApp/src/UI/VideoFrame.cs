/*
 * Shows a square, rounded video player driven by a view model. Player events such as load, time
 * change, finish and tap go to the model, while model flags bound to overlays show or hide the
 * mute button, elapsed time, loading spinner and pause and play buttons. Changes to the model's
 * IsPlaying and ForceStopped values become start, resume, pause or stop calls on the player. Model
 * must be set before initialisation, since both the markup setup and OnInitializing dereference
 * it; Dispose unhooks those handlers and stops playback.
 */
namespace UI;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

class VideoFrame : Stack
{
    public VM.Components.VideoFrame Model { private get; set; }

    public VideoPlayer Player = new VideoPlayer();
    public Floating CurrentTimeContainer = new Floating();

    public VideoFrame()
    {
        // Height follows width, keeping the frame square.
        Height.BindTo(Width);
    }

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        // Clipping keeps the player and overlays inside the 15-unit rounded corners.
        ClipChildren = true;
        this.Bind("BackgroundColor", () => Domain.SolveRioColors.Turquoise2);
        Style.BorderRadius = 15;

        Player.Id = "Player";
        Player.AutoPlay = true;
        Player.On(x => x.TimeChanged, Model.UpdateCurrentTime)
            .Bind("Path", () => Model.Path)
            .Bind("IsMuted", () => Model.IsMuted)
            .On(x => x.LoadCompleted, () => Model.StartPlaying())
            .On(x => x.FinishedPlaying, () => Model.PlayingFinished())
            .On(x => x.Tapped, () => Model.TapVideo())
            .Set(x => x.Style.Height = Length.AutoStrategy.Container);

        var overlay = new MatchedSpacer { Sm = true, Absolute = true }
            .Bind("Ignored", () => Model.HideMute)
            .On(x => x.Tapped, () => Model.TapVideo());

        var topRight = new Floating { TopRight = true };
        var muteButton = new TranslucentIconButton { Circle = true }
            .On(x => x.Tapped, () => Model.TapMute());
        var speakerIcon = new SpeakerIcon().Bind("IsMuted", () => Model.IsMuted);

        CurrentTimeContainer.Id = "CurrentTimeContainer";
        CurrentTimeContainer.BottomLeft = true;
        var timeFrame = new TranslucentFrame().Set(x => x.Style.Width = 65);
        var timeText = new Light { Xs = true, TextAlignment = Alignment.Middle }
            .Bind("Text", () => Model.CurrentTimeText)
            .Bind("TextColor", () => Domain.SolveRioColors.Dark6);

        var center = new Floating { Center = true };
        // The spinner button hides once the video has loaded; the pause button shows only while
        // paused, and the play button only once finished.
        var loadingButton = new CircleIconButton { Dense = true }
            .Bind("Ignored", () => Model.IsLoaded);
        var spinner = new SpinnerIcon();
        var pauseButton = new CircleIconButton()
            .Bind("Ignored", () => Model.IsPaused, x => !x)
            .On(x => x.Tapped, () => Model.TapVideo());
        var pauseIcon = new Icon { Of = "pause-circle", Xl = true };
        var playButton = new CircleIconButton()
            .Bind("Ignored", () => Model.IsFinished, x => !x)
            .On(x => x.Tapped, () => Model.TapVideo());
        var playIcon = new Icon { Of = "play", Xl = true };

        await muteButton.Add(speakerIcon);
        await timeFrame.Add(timeText);
        await topRight.Add(muteButton);
        await CurrentTimeContainer.Add(timeFrame);
        await loadingButton.Add(spinner);
        await pauseButton.Add(pauseIcon);
        await playButton.Add(playIcon);
        await overlay.AddRange(new View[] { topRight, CurrentTimeContainer });
        await center.AddRange(new View[] { loadingButton, pauseButton, playButton });
        await AddRange(new View[] { Player, overlay, center });
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Model.IsPlaying.Changed += OnIsPlayingChanged;
        Model.ForceStopped.Changed += OnForceStoppedChanged;
    }

    void OnIsPlayingChanged()
    {
        // Example: IsPlaying turning true after the video finished restarts it with Start,
        // otherwise Resume continues; turning false pauses an unfinished video and stops a
        // finished one.
        if (Model.IsPlaying)
        {
            if (Model.IsFinished) Player.Start();
            else Player.Resume();
        }
        else if (Model.IsFinished == false) Player.Pause();
        else Player.Stop();
    }

    void OnForceStoppedChanged()
    {
        // Only a change to true stops the player; a change back to false does nothing.
        if (Model.ForceStopped == false) return;
        Player.Stop();
    }

    public override void Dispose()
    {
        // Unhooking stops later model changes from reaching this disposed view's player.
        Model.IsPlaying.Changed -= OnIsPlayingChanged;
        Model.ForceStopped.Changed -= OnForceStoppedChanged;
        Player.Stop();
        base.Dispose();
    }

    class TranslucentFrame : ContentFrame
    {
        public TranslucentFrame()
        {
            this.BackgroundColor(Domain.SolveRioColors.White2).Set(x => x.Sm = true);
        }
    }

    class CircleIconButton : TranslucentIconButton
    {
        public CircleIconButton()
        {
            // Dense is reset to false here, so the loading button's Dense = true initializer,
            // applied after this constructor, is what sets it apart.
            this.Set(x => x.Circle = true).Set(x => x.Dense = false);
        }
    }
}
