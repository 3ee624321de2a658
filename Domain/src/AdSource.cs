/*
 * Loads the ad list once, from the network or from the last saved copy, and serves ads of a given
 * type. Preload fetches the list, starts downloading media for that type without waiting, and
 * raises Ready when an ad can be picked; each finished asset download raises Ready again. PickAd
 * picks at random among non-image ads of the type with the lowest VisitCount. GetLocalPath returns
 * a media path only once the file is cached.
 */
using Olive;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public static class AdSource
    {
        static readonly System.IO.FileInfo LatestFile = StorageManager.Cache.GetFile("LatestAds.json");
        static readonly ConcurrentDictionary<string, string> Downloading = new ConcurrentDictionary<string, string>();
        static AdData[] LoadedItems = Array.Empty<AdData>();
        public static event Action Ready;

        public static async Task Preload(AdType type)
        {
            await DownloadJson();
            DownloadAssets(type).GetAwaiter();
            if (PickAd(type) != null) RaiseReady();
        }

        static void RaiseReady() => Ready?.Invoke();

        static async Task DownloadJson()
        {
            // A non-empty list is reused. An empty one, including one whose ads were all filtered
            // out, makes the next call fetch again.
            if (LoadedItems.HasAny()) return;

            try
            {
                var json = (await UserSession.Download(SolveRio.UrlDiscovery.GetVerifiedAdsSourceUrl().AsUri()))
                               .ToString(System.Text.Encoding.UTF8);

                // The JSON is saved before parsing so that the catch below can fall back to the
                // last successful download.
                await LatestFile.WriteAllTextAsync(json);
                LoadedItems = AdData.ParseAll(json);
            }
            catch
            {
                if (LatestFile.Exists())
                    LoadedItems = AdData.ParseAll(LatestFile.ReadAllText());
            }
        }

        private static async Task DownloadAssets(AdType type)
        {
            foreach (var ad in LoadedItems.Where(x => x.Type == type))
                if (!Downloading.ContainsKey(ad.ID) && !IsCached(ad))
                {
                    try
                    {
                        Downloading.TryAdd(ad.ID, null);

                        var download1 = UserSession.FromCacheOrDownload(ad.Url.AsUri());
                        var download2 = Task.CompletedTask;
                        if (ad.CompanyLogoUrl.Unless("https://").HasValue())
                            download2 = UserSession.FromCacheOrDownload(ad.CompanyLogoUrl.AsUri());
                        await Task.WhenAll(download1, download2);
                    }
                    catch { }
                    finally
                    {
                        Downloading.TryRemove(ad.ID);
                        RaiseReady();
                    }
                }
        }

        public static AdData PickAd(AdType type)
        {
            // DefaultIfEmpty gives 0 when no ad matches, and the filter below then finds nothing.
            // With visit counts 2, 0 and 0, only the two ads at 0 stay eligible.
            var adsMinimumVisitCount = LoadedItems.Where(x => !x.IsImage && x.Type == type).Select(x => x.VisitCount).DefaultIfEmpty().Min();
            var allEligible = LoadedItems.ToArray();

            allEligible = allEligible.Where(x => !x.IsImage && x.Type == type && x.VisitCount == adsMinimumVisitCount).ToArray();

            if (allEligible.None()) return null;

            var chosenOne = allEligible.PickRandom();
            if (chosenOne == null) return null;

            return chosenOne;
        }

        static System.IO.FileInfo GetLocalFile(AdData ad) => ad.Url.AsUri().InCache();

        static bool IsCached(AdData ad) => GetLocalFile(ad).Exists();
        public static string GetLocalPath(AdData ad)
        {
            var file = GetLocalFile(ad);
            return file.Exists() ? file.FullName : null;
        }
    }
}
