/*
 * Plays a word's pronunciation by finding its mp3 in the device cache or downloading it, playing
 * it on the default audio player, and falling back to device text-to-speech when no file plays.
 * Each request takes a fresh command id from StartCommand, which expires the previous one, so
 * older requests re-check Expired after each await and quit quietly. Speak calls Stop before
 * playback, and Stop only acts if audio started within the last two minutes. Ding plays feedback
 * sounds when the user's settings allow it.
 */
using System;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace Domain
{
    internal static class Audio
    {
        /// <summary>
        /// Set whenever an mp3 or speech starts, so that Stop can skip its work when nothing has
        /// played for over two minutes.
        /// </summary>
        static DateTime LastPlayed;

        /// <summary>
        /// Id of the latest request; any other id counts as expired.
        /// </summary>
        static Guid ActiveCommand;
        static bool Canceled;
        public static readonly AsyncEvent<string> OnStartSpeak = new AsyncEvent<string>();

        /// <summary>
        /// Built once when the class initializes, so the language uses the accent that is current
        /// at that moment.
        /// </summary>
        static readonly Device.Speech.Settings NormalSpeed = new Device.Speech.Settings
        {
            Speed = 1f,
            Volume = 1f,
            Language = new Zebble.Device.Speech.Language("en-" + UserSession.Current.GetAccent())
        };

        /// <summary>
        /// Assigning a new id here is what cancels every earlier request.
        /// </summary>
        public static Guid StartCommand() => ActiveCommand = Guid.NewGuid();

        public static bool Expired(Guid command) => ActiveCommand != command;

        internal static void Speak(Word word)
        {
            if (word == null) return;
            var command = StartCommand();
            // The download is not awaited, and a faulted download ends the request without speech.
            Download(word).ContinueWith(x =>
            {
                if (!x.IsFaulted) Speak(word.Text, x.Result, command).GetAwaiter();
            });
        }

        static async Task Speak(string text, System.IO.FileInfo file, Guid command)
        {
            // Checked again after each await, because a newer request may start while Stop or the
            // OnStartSpeak handlers run.
            if (Expired(command)) return;

            await Stop();

            await OnStartSpeak.Raise(text);

            if (Expired(command)) return;

            // Device speech runs when there is no file, the file is gone, or TryPlayMp3 returns
            // false. An expired command makes TryPlayMp3 return true, so it gets no fallback.
            if (file == null || !await file.ExistsAsync() || !await TryPlayMp3(file, command))
            {
                if (Expired(command)) return;

                if (text.HasValue()) await DeviceSpeak(text, command);
            }

            Canceled = false;
        }

        static Zebble.Device.AudioPlayer ThePlayer => Device.Audio.DefaultPlayer;

        public enum DingSound
        {
            CorrectAnswer,
            IncorrectAnswer,
            Completed,
            NotSureAnswer,
        }

        public static void Ding(DingSound sound)
        {
            // Plays only when PlaySound is not "off" and AutoPronounce is on, without waiting for
            // the sound to end.
            if (UserSession.Current.PlaySound != "off" && UserSession.Current.AutoPronounce)
                ThePlayer.Play($"Sounds/{sound}.mp3").RunInParallel("Ding");
        }

        public static async Task Speak(string url, string text, System.Action completeAction = null)
        {
            var command = StartCommand();
            // With no url, only device speech runs, and completeAction fires only if no newer
            // request replaced this one.
            if (url.IsEmpty())
            {
                Speak(text, null, command).ContinueWith(_ => { if (!Expired(command)) completeAction?.Invoke(); }).GetAwaiter();
                return;
            }

            Download(url).ContinueWith(f =>
           {
               if (Canceled)
               {
                   Canceled = false;
                   return;
               }

               if (!f.IsFaulted) Speak(text, f.GetAlreadyCompletedResult(), command).ContinueWith(_ => { if (!Expired(command)) completeAction?.Invoke(); });
           });
        }

        public static async Task Speak(System.IO.FileInfo file, System.Action completeAction = null, string text = null)
        {
            var command = StartCommand();
            await Speak(text, file, command);
            if (!Expired(command)) completeAction?.Invoke();
        }

        public static async Task<System.IO.FileInfo> Download(Word word)
        {
            if (word == null) return null;

            var url = word.GetPronunciationUrl(UserSession.Current.GetAccent(), UserSession.GetGender());

            return await Download(url);
        }

        public static async Task<System.IO.FileInfo> Download(string url)
        {
            // The cache file name comes from the url, so the same url reuses the same file.
            var inCache = Device.IO.Cache.GetFile(url.ToSafeFileName('-'));
            if (await inCache.ExistsAsync())
            {
                return inCache;
            }

            // Offline with nothing cached returns null, which makes Speak use device speech.
            if (await Session.IsOffline()) return null;

            try
            {
                // Any network or write error falls through to return null.
                var content = await Device.Network.FromCacheOrDownload(new Uri(url), cacheAgeMinutes: 2, retryInMinutes: 5);
                await inCache.WriteAllBytesAsync(content);

                if (await inCache.ExistsAsync()) return inCache;
            }
            catch
            {
            }

            return null;
        }


        /// <param name="command">The command id received to cancel the overall operation.</param>
        public static async Task<bool> TryPlayMp3(System.IO.FileInfo file, Guid command)
        {
            if (Expired(command)) return true;

            try
            {
                // The Completed handler sets this result and first removes itself, so handlers
                // don't pile up on the shared player.
                var result = new TaskCompletionSource<bool>();

                Func<Task> onCompleted = null;
                onCompleted = async () =>
                {
                    try
                    {
                        ThePlayer.Completed.RemoveHandler(onCompleted);
                    }
                    catch (Exception ex) { await ex.Report(); }

                    result.TrySetResult(true);

                    await Task.CompletedTask;
                };

                ThePlayer.Completed.Handle(onCompleted);

                LastPlayed = DateTime.UtcNow;

                // Returning true here means the caller will not fall back to speech for a replaced
                // request.
                if (Expired(command)) return true;

                await ThePlayer.Play(file.FullName, OnError.Ignore);

                // Finishes only when the player raises Completed.
                return await result.Task;
            }
            catch (Exception)
            {
                // Returning false makes Speak fall back to device speech.
                Log.For(typeof(Audio)).Warning("Failed to play mp3 : " + file.FullName);
                await Stop();
                return false;
            }
        }

        static async Task DeviceSpeak(string text, Guid command)
        {
            if (Expired(command)) return;

            LastPlayed = DateTime.UtcNow;
            try
            {
                await Device.Speech.Speak(text, NormalSpeed);
            }
            catch { }
        }

        internal static async Task Stop()
        {
            // For example, if audio last started three minutes ago, this returns without stopping
            // anything.
            if (LastPlayed < DateTime.UtcNow.AddMinutes(-2)) return;

            try
            {
                Device.Speech.Stop();
                await ThePlayer.Stop(OnError.Ignore);
            }
            catch { }
        }

        internal static async Task ForceStopDownloadings()
        {
            await Stop();
            // Expires the current command, so pending download continuations do not play.
            StartCommand();
        }
    }
}
