/*
 * Holds feature flags parsed from key=value text lines. They are read first from a local flags
 * file and then refreshed from a server file. When local flags exist, the server refresh runs on a
 * new thread; otherwise the caller awaits it. Lookups return the default when flags are not loaded
 * or the key is absent.
 */
using Olive;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SolveRio;

namespace Domain
{
    public class Features
    {
        private static readonly FileInfo FlagsFile = StorageManager.Cache.GetFile("Flags-V2.txt");
        /// <summary>
        /// Null until the first successful Load. Each load replaces the whole set rather than
        /// editing it.
        /// </summary>
        static ConcurrentDictionary<string, string> Flags;

        public static bool IsVoucherCodeEnabled() => GetValue<bool>("VoucherCode", defaultValue: true);

        public static string GetPersonalizationLatestDataVersion(string flagsKey)
            => GetValue<string>(flagsKey, defaultValue: "2023-28-08");

        /// <summary>
        /// The stored text is converted with To&lt;T&gt;, so the line "VoucherCode=false" makes
        /// IsVoucherCodeEnabled return false.
        /// </summary>
        static T GetValue<T>(string key, T defaultValue = default)
        {
            string value = null;
            if (Flags?.TryGetValue(key, out value) ?? false)
                return value.To<T>();

            return defaultValue;
        }

        /// <summary>
        /// Doesn't throw exception on errors.
        /// </summary>
        public static async Task ReloadDataAsync()
        {
            TryLoadLocal();

            // With cached flags present the refresh does not block. With none, waiting lets the
            // first lookups see server values.
            if (Flags.HasAny())
                UserSession.RunOnNewThread(TryLoadServer);
            else
                await TryLoadServer().ConfigureAwait(false);
        }

        private static void TryLoadLocal()
        {
            if (FlagsFile.Exists())
                Load(FlagsFile.ReadAllBytes());
        }

        static async Task TryLoadServer()
        {
            var currentHour = DateTime.UtcNow.Date.ToString("yyyyMMddHH");
            var url = UrlDiscovery.GetFeatureFlagsFileUrl(currentHour).AsUri();
            try
            {
                if (await UserSession.IsOffline())
                    return;

                var contents = await UserSession.FromCacheOrDownload(url);

                Load(contents);

                // The file is written only after Load succeeds. A duplicate key makes ToDictionary
                // throw, which leaves the old flags and the old file in place.
                await FlagsFile.WriteAllBytesAsync(contents);
            }
            catch
            {
                // Keeps the previous version of the flags
            }
        }

        /// <summary>
        /// Each line is split on "=" and kept only when it yields exactly two parts. "a=" gives key
        /// "a" with an empty value, while "a=b=c" is dropped.
        /// </summary>
        static void Load(byte[] contents)
        {
            Flags = new ConcurrentDictionary<string, string>(contents.ToString(Encoding.UTF8)
                .ToLines()
                .ExceptNull()
                .Select(x => x.Split("=")).Where(x => x.Length == 2)
                .ToDictionary(x => x[0], x => x[1]));
        }
    }
}
