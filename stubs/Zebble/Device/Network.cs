// Stand-in for Zebble's Device.Network: downloads over HttpClient, keeping a cached copy in Device.IO.Cache.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Device
{
    public abstract class Network
    {
        static readonly System.Net.Http.HttpClient Client = new() { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        /// <summary>Only this machine is reached: a url of any other host is refused.</summary>
        public static Uri EnsureLocal(Uri url)
        {
            if (url is null || !url.IsAbsoluteUri) throw new ArgumentException("An absolute url is needed: " + url);
            if (url.IsLoopback) return url;
            throw new System.Net.Http.HttpRequestException("Refused: " + url.Host + " is not on this machine (point its setting at the local server).");
        }

        public static Task<bool> IsAvailable() => Task.FromResult(true);

        public static Task<DeviceConnectionType[]> GetConnectionTypes(OnError onError = OnError.Toast) =>
            Task.FromResult(new[] { DeviceConnectionType.Wifi });

        /// <summary>A client for calls to the url (which must be on this machine).</summary>
        public static System.Net.Http.HttpClient HttpClient(string url, TimeSpan? timeout = null)
        {
            EnsureLocal(new Uri(url));
            return new() { Timeout = timeout ?? TimeSpan.FromSeconds(100) };
        }

        /// <summary>Downloads the url, trying again up to the given number of retries.</summary>
        public static async Task<byte[]> Download(Uri url, int retries = 2, int timeout = 100, int progressFrequency = 0)
        {
            EnsureLocal(url);
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    using var cancel = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(Math.Max(1, timeout)));
                    using var response = await Client.GetAsync(url, cancel.Token);
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                }
                catch when (attempt < retries) { await Task.Delay(100); }
            }
        }

        /// <summary>The cache file of a url in Device.IO.Cache.</summary>
        public static FileInfo GetCacheFile(Uri url) => IO.Cache.GetFile(url.ToString().ToSafeFileName('-'));

        /// <summary>Returns the cached copy of the url, else downloads it and caches it.</summary>
        public static async Task<byte[]> FromCacheOrDownload(Uri url, int retries = 2, int timeout = 100,
            int? expiryDays = null, int? maxRetries = null, int? timeoutSeconds = null, int? cacheAgeMinutes = null, int? retryInMinutes = null)
        {
            var file = GetCacheFile(url);
            if (file.Exists && file.Length > 0) return await File.ReadAllBytesAsync(file.FullName);

            var data = await Download(url, maxRetries ?? retries, timeoutSeconds ?? timeout);
            await File.WriteAllBytesAsync(file.FullName, data);
            return data;
        }

        public static Task<byte[]> FromCacheOrDownload(Uri url, NetworkRequestPriority priority) => FromCacheOrDownload(url);

        public static Task<byte[]> FromCacheOrDownload(string url) => FromCacheOrDownload(new Uri(url));
    }
}
