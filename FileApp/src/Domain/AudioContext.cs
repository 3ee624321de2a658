using Olive;
using SolveRio;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    /// <summary>
    /// One request to the player: what to play (Audible), what to say if that fails (BackUp), and the
    /// state it is in (Downloading, Playing, Finished). A new request stops the one before, so only
    /// the latest is heard.
    /// </summary>
    class AudioContext
    {
        public enum DingSound { CorrectAnswer, IncorrectAnswer, Completed, NotSureAnswer }

        /// <summary>
        /// Raised with the text being voiced, as each audible starts.
        /// </summary>
        public static readonly AsyncEvent<string> OnPlayingStart = new();

        /// <summary>
        /// The sounds of a completed task; one is picked at random each time.
        /// </summary>
        public static readonly string[] CompletedDings = Enumerable.Range(1, 3)
            .Select(x => UrlDiscovery.GetGenericPronunciationUrl("sounds", "completed", x.ToString())).ToArray();

        static AudioContext Current;

        internal PlayerState State;
        internal Audible Audible, BackUp;
        internal bool Stopped;
        internal int Delay;
        internal Action OnCompleted;
        internal readonly TaskCompletionSource<bool> PlayedSuccessfully = new();

        public static Task Play(Word word) => Start(new WordAudible(word), null, 0, null);

        public static Task Play(FileInfo file) => Start(new FileAudible(file), null, 0, null);

        /// <summary>
        /// Sound effects are not played when the user muted them, unless forced.
        /// </summary>
        public static Task Play(DingSound sound, string text = null, bool force = false)
        {
            if (!force && UserSession.Current.IsDingMuted) return Task.CompletedTask;
            return Start(new SoundAudible(sound), Backup(text), 0, null);
        }

        /// <summary>
        /// Plays the sound at the address, or says the text when given no address; when the sound
        /// can't be played, the text is said instead. OnDone runs when it has finished or was stopped.
        /// </summary>
        public static Task Play(string urlOrText, string text = null, bool force = false, int delay = 0, Action onDone = null) =>
            Start(urlOrText.HasValue() ? new TextAudible(urlOrText) : null, Backup(text), delay, onDone);

        static Audible Backup(string text) => text.HasValue() ? new TextAudible(text) : null;

        static async Task Start(Audible audible, Audible backUp, int delay, Action onDone)
        {
            await Stop();
            if (audible is null && backUp is null) return;

            var context = Current = new AudioContext { Audible = audible, BackUp = backUp, Delay = delay, OnCompleted = onDone };
            context.State = new Downloading(context);
            try { await context.State.Initialize(); }
            catch (Exception ex)
            {
                Log.For(typeof(AudioContext)).Warning("Failed to play: " + ex.Message);
                context.State.Finish(result: false);
            }

            await context.PlayedSuccessfully.Task;
        }

        public static Task Stop() => Current?.State?.Stop() ?? Task.CompletedTask;

        /// <summary>
        /// The sound at the address, from the cache or downloaded into it. Null when it can't be had,
        /// so the player says the text instead.
        /// </summary>
        public static async Task<FileInfo> DownloadUrl(string url)
        {
            if (url.IsEmpty()) return null;

            var inCache = Device.IO.Cache.GetFile(url.ToSafeFileName('-'));
            if (inCache.Exists()) return inCache;
            if (await Session.IsOffline()) return null;

            try
            {
                await inCache.WriteAllBytesAsync(await Device.Network.Download(url.AsUri()));
                return inCache.Exists() ? inCache : null;
            }
            catch (Exception ex)
            {
                Log.For(typeof(AudioContext)).Warning("Failed to download " + url + ": " + ex.Message);
                return null;
            }
        }

        public static Task DownloadCompletedSounds() => Task.WhenAll(CompletedDings.Select(DownloadUrl));
    }
}
