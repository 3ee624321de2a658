/*
 * Drives AudioContext playback as a chain of states kept in Context.State. Downloading initializes
 * the main and backup audibles and moves to Playing. Playing plays each audible's file on the
 * default player, speaks its text when no file plays, tries the backup when the main one fails,
 * and ends in Finished. Finished completes Context.PlayedSuccessfully and invokes OnCompleted.
 * Every state shares the context's Stopped flag, which stop requests set and each step checks
 * before playing.
 */
using System.Threading;
using Zebble;

namespace Domain
{
    using System;
    using System.Threading.Tasks;
    using Olive;
    using static Zebble.Device.Speech;

    internal abstract class PlayerState
    {
        protected AudioContext Context;

        internal abstract Task Initialize();

        protected static Zebble.Device.AudioPlayer ThePlayer => Zebble.Device.Audio.DefaultPlayer;

        public PlayerState(AudioContext context) => Context = context;

        internal virtual void Play() { }

        /// <summary>
        /// Only the first call takes effect: when TryPlayFile fails it calls Stop, which finishes
        /// with false, and the later Finish(PlayedSuccessful) in Initialize returns early.
        /// </summary>
        internal virtual void Finish(bool result)
        {
            if (Context.State is Finished) return;
            Context.State = new Finished(Context, result);
            Context.State.Initialize();
        }

        internal virtual async Task Stop()
        {
            // Stopped is set first so pending delays see it, and Finish(false) runs in finally
            // even if stopping speech or the player throws.
            Context.Stopped = true;
            try
            {
                await Zebble.Thread.UI.Run(async () =>
                {
                    Zebble.Device.Speech.Stop();
                    await ThePlayer.Stop(OnError.Toast);
                });
            }
            finally
            {
                Finish(false);
            }
        }
    }

    class Downloading : PlayerState
    {
        internal Downloading(AudioContext context) : base(context) { }

        internal override Task Initialize()
        {
            if (Context.Stopped) return Task.CompletedTask;

            // A missing main audible is replaced by the backup, and the backup is cleared so it is
            // not played twice.
            if (Context.Audible is null)
            {
                Context.Audible = Context.BackUp;
                Context.BackUp = null;
            }

            Context.Audible.Initialize();
            // Both are initialized up front so the backup's download runs alongside the main
            // playback.
            Context.BackUp?.Initialize();
            Play();

            return Task.CompletedTask;
        }

        internal override void Play()
        {
            Context.State = new Playing(Context);
            Context.State.Initialize();
        }
    }

    class Playing : PlayerState
    {
        static DateTime LastPlayed;
        bool PlayedSuccessful;

        internal Playing(AudioContext context) : base(context) { }

        string GetContextText()
        {
            if (Context.Audible.Text.HasValue()) return Context.Audible.Text;
            if (Context.BackUp is not null && !Context.BackUp.Text.IsUrl()) return Context.BackUp.Text;

            return string.Empty;
        }

        internal override async Task Initialize()
        {
            if (Context.Stopped) return;
            await Play(Context.Audible);

            // The backup is played only when the main audible produced neither a file nor speech.
            if (!PlayedSuccessful && Context.BackUp is not null)
            {
                await Play(Context.BackUp);
            }

            Finish(PlayedSuccessful);
        }

        async Task Play(Audible audible)
        {
            // Listeners get the main audible's text, else the backup's text when it is not a URL,
            // else an empty string.
            await AudioContext.OnPlayingStart.Raise(GetContextText());

            if (!await TryPlayFile(audible))
            {
                await TryDeviceSpeak(audible);
            }
        }

        async Task<bool> TryPlayFile(Audible audible)
        {
            var file = await audible.GetFile().ConfigureAwait(false);
            // With no file, false sends Play on to the speech fallback.
            if (file is null || !file.Exists) return false;

            try
            {
                var result = new TaskCompletionSource<bool>();

                // The handler removes itself on its first call so later completions of the shared
                // player cannot touch this result.
                async Task OnPlayerCompleted()
                {
                    try { ThePlayer.Completed.RemoveHandler(OnPlayerCompleted); }
                    catch (Exception ex) { ex.Report(); }
                    result.TrySetResult(true);
                    await Task.CompletedTask;
                }

                ThePlayer.Completed.Handle(OnPlayerCompleted);
                await Task.Delay(Context.Delay);
                LastPlayed = DateTime.UtcNow;
                // A stop during the delay returns true, which skips the speech fallback, though
                // PlayedSuccessful stays false.
                if (Context.Stopped) return true;
                await Zebble.Thread.UI.Run(() => ThePlayer.Play(file.FullName, OnError.Toast));
                // Waits for the player's Completed event and records success.
                return PlayedSuccessful = await result.Task;
            }
            catch (Exception)
            {
                // Any failure logs the file, stops playback and returns false, so Play then tries
                // speech.
                Log.For(typeof(AudioContext)).Warning("Failed to play mp3 : " + file.FullName);
                await Stop();
                return false;
            }
        }

        async Task TryDeviceSpeak(Audible audible)
        {
            // Empty text, as with a URL TextAudible after Initialize, leaves nothing to speak.
            if (audible.Text.IsEmpty()) return;

            try
            {
                await Task.Delay(Context.Delay).ConfigureAwait(false);
                LastPlayed = DateTime.UtcNow;
                if (Context.Stopped) return;

                await Zebble.Thread.UI.Run(() => Zebble.Device.Speech.Speak(audible.Text, new Settings
                {
                    Speed = 1F,
                    Volume = 1F,
                    Language = new Zebble.Device.Speech.Language("en-" + UserSession.Current.GetAccent())
                }, OnError.Alert)).ConfigureAwait(false);

                PlayedSuccessful = true;
            }
            catch { }
        }

        internal override async Task Stop()
        {
            // Nothing has been played in the last two minutes, so there is nothing to stop; only
            // pending playback is prevented from starting.
            if (LastPlayed < DateTime.UtcNow.AddMinutes(-2))
            {
                Context.Stopped = true;
                return;
            }

            await base.Stop().ConfigureAwait(false);
        }
    }

    class Finished : PlayerState
    {
        bool PlayingResult;
        internal Finished(AudioContext context, bool result) : base(context) => PlayingResult = result;

        internal override Task Initialize()
        {
            // TrySetResult lets a repeated completion pass without throwing.
            Context.PlayedSuccessfully.TrySetResult(PlayingResult);
            Context.OnCompleted?.Invoke();
            return Task.CompletedTask;
        }
    }
}
