/*
 * Keeps the ad list in memory and each ad's media file in the device cache. Preload loads the list
 * first. It downloads the list and saves a copy to LatestAds.json, or reads that copy when the
 * download fails. It then starts fetching media for one ad type without waiting, and raises Ready
 * if an ad of that type is already cached. PickAd chooses only among ads whose media file exists
 * locally.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Text;
using Olive;
using SolveRio;
using Zebble;

namespace Domain
{
    static class AdSource
    {
        static readonly System.IO.FileInfo LatestFile = Device.IO.File("LatestAds.json");
        /// <summary>
        /// IDs of ads whose media are being fetched, so overlapping Preload calls skip them; only
        /// the keys matter.
        /// </summary>
        static readonly ConcurrentDictionary<string, string> Downloading = new();
        static AdData[] LoadedItems = Array.Empty<AdData>();
        public static AsyncEvent Ready = new AsyncEvent();

        public static async Task Preload(AdType type)
        {
            await DownloadJson();
            // Not awaited, so Preload returns after the ready check while media keep downloading,
            // and later completions raise Ready from DownloadAssets.
            DownloadAssets(type).GetAwaiter();

            await EnsureReadyRaised(type);
        }

        static void RaiseReady()
        {
            Ready.Raise();
        }

        static async Task EnsureReadyRaised(AdType type)
        {
            if (await PickAd(AdNature.Any, type) is not null) RaiseReady();
        }

        static async Task DownloadJson()
        {
            // Once a non-empty list is loaded, later calls reuse it; an empty parse result lets
            // the next call try again.
            if (LoadedItems.HasAny()) return;

            try
            {
                var json = (await Device.Network.Download(UrlDiscovery.GetVerifiedAdsSourceUrl().AsUri(), timeout: 30)).ToString(Encoding.UTF8);
                await LatestFile.WriteAllTextAsync(json);

                Parse(json);
            }
            catch // e.g No Internet
            {
                // Any failure in downloading, saving or parsing lands here; without a saved copy
                // the list stays as it was.
                if (!LatestFile.Exists) return;
                Parse(await LatestFile.ReadAllTextAsync());
            }
        }

        static void Parse(string json) => LoadedItems = AdData.ParseAll(json);

        static async Task DownloadAssets(AdType type)
        {
            foreach (var ad in LoadedItems.Where(x => x.Type == type))
            {
                if (Downloading.ContainsKey(ad.ID) /* skip if already downloading */
                    || IsCached(ad))
                    continue;

                try
                {
                    Downloading.TryAdd(ad.ID, null);

                    var dl = Device.Network.FromCacheOrDownload(ad.Url.AsUri(), timeout: (int)5.Minutes().TotalSeconds);
                    var logoDl = ad.CompanyLogoUrl.IsEmpty() ? Task.CompletedTask : Device.Network.FromCacheOrDownload(ad.CompanyLogoUrl.AsUri(), timeout: 30);

                    await Task.WhenAll(dl, logoDl);
                }
                catch { }
                finally { Downloading.TryRemove(ad.ID); }

                // Raised after every attempt, failed ones included, so listeners can call PickAd
                // again.
                RaiseReady();
            }
        }

        public static async Task<AdData> PickAd(AdNature nature, AdType type)
        {
            // Ads matching nature and type but lacking cached media are dropped on the next line,
            // not here.
            var matchingList = LoadedItems.Where(x => x.HasNature(nature) && x.Type == type).ToArray();

            if (matchingList.None()) return null;
            var result = matchingList.Where(IsCached).PickRandom();
            return result;
        }

        static System.IO.FileInfo GetLocalFile(AdData ad) => Device.IO.Cache.GetFile(ad.Url.ToSafeFileName('-'));

        static bool IsCached(AdData ad) => GetLocalFile(ad).Exists;

        public static string GetLocalPath(AdData ad)
        {
            var localFile = GetLocalFile(ad);
            return localFile.Exists ? localFile.FullName : null;
        }
    }
}
