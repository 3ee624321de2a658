/*
 * Plays word and phrase pronunciations, preferring a cached or downloaded mp3 and falling back to
 * device text-to-speech, and also plays short feedback sounds. Every speak request takes a fresh
 * Guid from StartCommand. ActiveCommand is shared static state, so a newer request makes older
 * in-flight ones expire at each checkpoint, and only the latest is heard. Download caches audio
 * per URL, and Stop halts both speech and the audio player before new playback.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Device;

namespace Domain
{
    static class Pronouncer
    {
        static DateTime LastPlayed;
        static readonly Speech.Settings NormalSpeed;

        static Guid ActiveCommand;
        static bool Canceled;

        public static AsyncEvent<string> OnStartSpeak = new AsyncEvent<string>();

        public static Guid StartCommand() => ActiveCommand = Guid.NewGuid();

        public static bool Expired(Guid command) => ActiveCommand != command;

        /// <summary>
        /// The accent is read once, when the class is first used, so NormalSpeed keeps that
        /// language from then on.
        /// </summary>
        static Pronouncer()
        {
            var language = "en-" + UserSession.Current.GetAccent();
            NormalSpeed = new Speech.Settings { Speed = 1, Volume = 1, Language = new Speech.Language(language) };
        }

        internal static void Speak(Word word)
        {
            if (word is null) return;
            var command = StartCommand();
            Download(word)
               .ContinueWith(x =>
               {
                   // Runs after the download whatever its outcome; a faulted download stays
                   // silent, while a null file still lets Speak fall back to speech.
                   if (!x.IsFaulted) Speak(word.Text, x.GetAlreadyCompletedResult(), command).RunInParallel();
               });
        }

        static async Task Speak(string text, FileInfo file, Guid command)
        {
            if (Expired(command)) return;

            await Stop();

            await OnStartSpeak.Raise(text);
            // Checked again because the OnStartSpeak handlers may take long enough for a newer
            // command to start.
            if (Expired(command)) return;

            // A missing file, or TryPlayMp3 returning false, falls through to text-to-speech;
            // TryPlayMp3 returns true for an expired command, so nothing further plays.
            if (file is not null && await file.ExistsAsync() && await TryPlayMp3(file, command)) { }
            else
            {
                if (Expired(command)) return;
                if (text.HasValue()) await DeviceSpeak(text, command);
            }

            Canceled = false;
        }

        public static void Ding(DingSound sound)
        {
            // Plays only when PlaySound isn't "off" and AutoPronounce is on; for example,
            // CorrectAnswer plays Sounds/CorrectAnswer.wav.
            if (UserSession.Current.PlaySound != "off" && UserSession.Current.AutoPronounce)
                Device.Audio.DefaultPlayer.Play($"Sounds/{sound}.wav", OnError.Toast).RunInParallel();
        }

        public static async Task<bool> TryPlayMp3(FileInfo file, Guid command)
        {
            if (Expired(command)) return true;

            try
            {
                var result = new TaskCompletionSource<bool>();
                // One-shot handler: it detaches itself from the shared player's Completed event,
                // then completes the task awaited below.
                async Task OnCompleted()
                {
                    try { Device.Audio.DefaultPlayer.Completed.RemoveHandler(OnCompleted); }
                    catch (Exception ex) { await ex.Report(); }

                    result.TrySetResult(true);
                    await Task.CompletedTask;
                }

                // Attached before Play so a quick completion cannot be missed; TrySetResult
                // tolerates a second signal.
                Device.Audio.DefaultPlayer.Completed.Handle(OnCompleted);
                LastPlayed = LocalTime.UtcNow;
                await Device.Audio.DefaultPlayer.Play(file.FullName);
                return await result.Task;
            }
            catch (Exception)
            {
                Log.For(typeof(Pronouncer)).Warning("Failed to play mp3 : " + file.FullName);
                await Stop();
                return false;
            }
        }

        public static async Task Speak(string url, string text, Action completeAction = null)
        {
            var command = StartCommand();

            if (url.IsEmpty())
            {
                Speak(text, file: null, command).ContinueWith(_ =>
                {
                    if (!Expired(command)) completeAction?.Invoke();
                }).RunInParallel();

                return;
            }

            Download(url)
               .ContinueWith(f =>
               {
                   // Canceled is consumed once: if it is set, this playback is skipped and the
                   // flag is cleared.
                   if (Canceled) { Canceled = false; return; }
                   if (!f.IsFaulted) Speak(text, f.GetAlreadyCompletedResult(), command).ContinueWith(_ => { if (!Expired(command)) completeAction?.Invoke(); });
               });
        }

        public static async Task Speak(FileInfo file, Action completeAction = null, string text = null)
        {
            var command = StartCommand();
            await Speak(text, file, command);
            if (!Expired(command)) completeAction?.Invoke();
        }

        static async Task DeviceSpeak(string text, Guid command)
        {
            if (Expired(command)) return;

            LastPlayed = LocalTime.UtcNow;
            try { await Speech.Speak(text, NormalSpeed); }
            catch { }
        }

        public static async Task<FileInfo> Download(Word word)
        {
            if (word is null) return null;
            return await Download(word.GetPronunciationUrl(UserSession.Current.GetAccent(), UserSession.GetGender()));
        }

        public static async Task<FileInfo> Download(string url)
        {
            // The cache key is the URL turned into a file name, so a URL is downloaded again only
            // when its cached file is gone.
            var inCache = Device.IO.Cache.GetFile(url.ToSafeFileName('-'));
            if (await inCache.ExistsAsync()) return inCache;
            // Being offline with no cached copy yields null, as does any download or write failure
            // below.
            if (await Session.IsOffline()) return null;

            try
            {

                var soundData = await Zebble.Device.Network.Download(new Uri(url));

                await inCache.WriteAllBytesAsync(soundData);

                if (await inCache.ExistsAsync()) return inCache;
            }
            catch { } // Couldn't find audio file

            return null;
        }

        internal static async Task Stop()
        {
            // LastPlayed starts at DateTime.MinValue, so Stop does nothing until something has
            // played, and nothing once the last playback began over two minutes ago.
            if (LastPlayed < LocalTime.UtcNow.AddMinutes(-2)) return;

            try
            {
                Speech.Stop();
                await Device.Audio.DefaultPlayer.Stop();
            }
            catch { }
        }

        public enum DingSound
        {
            CorrectAnswer, IncorrectAnswer, Completed, NotSureAnswer
        }
    }
}
