/*
 * Reads a few named settings through Olive.Config and caches each key's value for the life of the
 * process, so later calls skip the lookup.
 */
using System.Collections.Concurrent;

namespace Domain
{
    public class Configurations
    {
        static readonly ConcurrentDictionary<string, object> Cache = new ConcurrentDictionary<string, object>();

        public static bool IsOfflineMode() => Get("Offline.Mode", false);

        public static bool IsTestMode() => false;

        public static string GetMockEmail() => Get("Mock.Email", (string)null);

        public static string GetSolveRioDomain() => Get("SolveRioDomain", (string)null);

        public static string GetGeeksDomain() => Get("GeeksDomain", (string)null);

        public static string GetMockPin() => Get("Mock.Pin", (string)null);

        /// <summary>
        /// The first call for a key fixes its value: if the config read throws, that call's default
        /// is cached and returned from then on. The cast assumes every caller of a key passes the
        /// same T.
        /// </summary>
        static T Get<T>(string key, T defaultValue) => (T)Cache.GetOrAdd(key, x =>
        {
            try { return Olive.Config.Get(x, defaultValue); }
            catch { return defaultValue; }
        });
    }
}
