using System.IO;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI
{
    partial class UIContext
    {
        public static bool IsDark() => Session.IsDark.Value;

        /// <summary>
        /// The first value in the dark theme, the fallback in the light theme.
        /// </summary>
        public static T WhetherTheme<T>(T path, T fallback) => IsDark() ? path : fallback;

        public static bool IsTestMode() => Configurations.IsTestMode();

        public static Task<bool> IsOnline() => Device.Network.IsAvailable();

        public static async Task<bool> IsOffline() => !await IsOnline();

        /// <summary>
        /// Waits until the device is online, checking every second, for at most the given seconds.
        /// </summary>
        public static async Task AwaitConnection(int seconds = 30)
        {
            for (var second = 0; second < seconds && await IsOffline(); second++)
                await Task.Delay(1.Seconds());
        }

        /// <summary>
        /// The local copy of a file downloaded from the url.
        /// </summary>
        public static FileInfo GetCachedFile(string url) => Device.IO.Cache.GetFile(url.ToSafeFileName());

        /// <summary>
        /// Deletes the cached downloads, so that they are fetched again when next needed.
        /// </summary>
        public static Task ClearCache()
        {
            foreach (var file in Device.IO.Cache.GetFiles()) file.Delete();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Applies the theme again and has the open views refresh themselves.
        /// </summary>
        public static Task RefreshUI()
        {
            SyncTheme();
            return Session.RefreshUI(true);
        }
    }
}
