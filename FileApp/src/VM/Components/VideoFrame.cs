/*
 * Holds the playback state of a video view as bindables for a view to bind to. Setting a new Url
 * resets every state flag. StartPlaying and TapVideo switch playback on, while PlayingFinished
 * marks the end and rewinds the time. The derived IsPaused and HideMute refresh whenever IsPlaying
 * or IsFinished change. The app going to the background is treated as finishing, and starting or
 * returning to the foreground starts playback.
 */
using Domain;
using System;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Components
{
    class VideoFrame : ViewModel
    {
        /// <summary>
        /// Prefers a cached local copy of the URL when one exists and otherwise returns the URL
        /// itself; a null URL stays null.
        /// </summary>
        public Olive.Bindable<string> Path => Url.Get(x =>
        {
            var cache = x?.AsUri().InCache();
            if (cache != null && cache.Exists()) return cache.FullName;
            return x;
        });

        public Bindable<string> CurrentTimeText => CurrentTime.Get(x => x.ToString(@"mm\:ss"));
        public Bindable<bool> IsPaused => IsLoaded.Get(x => x && IsPlaying == false && IsFinished == false);
        public Bindable<bool> HideMute => IsLoaded.Get(x => !x || IsPlaying == false || IsFinished);
        public readonly Bindable<string> Url = new();
        public readonly Bindable<bool> IsLoaded = new();
        public readonly Bindable<bool> IsPlaying = new();
        public readonly Bindable<TimeSpan> CurrentTime = new();
        public readonly Bindable<bool> IsFinished = new();
        public readonly Bindable<bool> ForceStopped = new();
        public readonly Bindable<bool> IsMuted = new();

        public VideoFrame()
        {
            Url.Changed += OnUrlChanged;
            IsPaused.RefreshOn(IsPlaying);
            IsPaused.RefreshOn(IsFinished);
            HideMute.RefreshOn(IsPlaying);
            HideMute.RefreshOn(IsFinished);

            Device.App.WentIntoBackground += PlayingFinished;
            Device.App.CameToForeground += StartPlaying;
            Device.App.Started += StartPlaying;
        }

        private void OnUrlChanged()
        {
            IsLoaded.Set(false);
            IsPlaying.Set(false);
            CurrentTime.Set(TimeSpan.Zero);
            IsFinished.Set(false);
            ForceStopped.Set(false);
        }

        public void StartPlaying()
        {
            // Returning early while playing makes repeated start or foreground events harmless.
            if (IsPlaying.Value) return;
            IsLoaded.Set(true);
            IsPlaying.Set(true);
            IsFinished.Set(false);
        }

        public void UpdateCurrentTime(TimeSpan? value)
        {
            // Updates are ignored unless playing, so a late report after finishing cannot
            // overwrite the rewound zero.
            if (IsPlaying == false) return;
            CurrentTime.Set(value ?? TimeSpan.Zero);
        }

        public void PlayingFinished()
        {
            IsFinished.Set(true);
            IsPlaying.Set(false);
            CurrentTime.Set(TimeSpan.Zero);
        }

        public void TapVideo()
        {
            IsPlaying.Set(!IsPlaying);
            if (IsPlaying == false) return;
            IsFinished.Set(false);
        }

        public void TapMute() => IsMuted.Set(!IsMuted);
    }
}
