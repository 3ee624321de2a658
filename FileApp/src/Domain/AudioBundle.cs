/*
 * Downloads a zipped audio bundle for the user's accent, one per gender code, and unpacks each
 * entry into the device cache under a key built from that entry's own URL, so later per-word
 * lookups find the files there. A static list of in-progress URLs stops the same bundle being
 * fetched twice at once. After extraction a small marker text is written to the bundle's own cache
 * file, and Load skips any bundle whose marker exists. All network and disk work runs on pool
 * threads.
 */
using Zebble;
using Zebble.Device;
using Zebble.IO;
using SolveRio;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Olive;
using static Olive.OliveExtensions;

namespace Domain
{
    class AudioBundle
    {
        /// <summary>
        /// Shared by all instances. A URL stays here after a successful extraction and is removed
        /// only when a download fails while the device is online.
        /// </summary>
        static readonly List<string> Downloading = new();

        readonly string BaseUrl, Url;

        /// <summary>
        /// Instances come only from DownloadAssessment. UserSession.Current must already be loaded,
        /// or its getter throws here.
        /// </summary>
        AudioBundle(string gender)
        {
            BaseUrl = UrlDiscovery.GetAudioBundleUrl(UserSession.Current.GetAccent(), gender);
            Url = BaseUrl + "/_assessment-bundle.zip";
        }

        /// <summary>
        /// This file never holds the zip itself: DownloadZip writes marker text into it once
        /// extraction ends, so its existence means the bundle is already unpacked.
        /// </summary>
        protected FileInfo File => CacheManager.GetGenericCachedFile(Url, "audio-pack-", "dat");

        public static void DownloadAssessment()
        {
            new AudioBundle("m").Load();
            new AudioBundle("f").Load();
        }

        /// <summary>
        /// The pronunciation of each word of the ideal range, fetched one by one in the background.
        /// </summary>
        public static void DownloadIdealRange() => Thread.Pool.RunOnNewThread(async () =>
        {
            foreach (var word in await Words.InRange(WordRangeKnowledge.Ideal.RangeFrom, WordRangeKnowledge.Ideal.RangeTo))
                await Pronouncer.Download(word);
        });

        /// <summary>
        /// True only when there is no marker file and no download of the same URL is already
        /// running.
        /// </summary>
        bool NeedsDownloading() => !File.Exists() && Downloading.Lacks(Url);

        public void Load()
        {
            if (!NeedsDownloading()) return;

            // Recorded before the thread starts, so a second Load call made in the meantime sees
            // the URL and returns.
            Downloading.Add(Url);

            Thread.Pool.RunOnNewThread(DownloadZip);
        }

        async Task DownloadZip()
        {
            await Session.AwaitConnection(10);

            byte[] data;
            try
            {
                data = await Zebble.Device.Network.Download(Url.AsUri(), 2, 100);
            }
            catch
            {
                // While online, the failure is final and the URL is released so a later Load can
                // try again. While offline, the method calls itself, which waits for a connection
                // again before retrying.
                if (await Session.IsOnline()) Downloading.Remove(Url);
                else await DownloadZip();
                return;
            }

            try
            {
                using var zip = new ZipArchive(data.AsStream());

                foreach (var entry in zip.Entries)
                {
                    // The cache key mirrors the file's URL under BaseUrl in lower case, so an
                    // entry "A/B.mp3" is stored under the safe file name of BaseUrl + "/a/b.mp3".
                    var fullUrl = BaseUrl + "/" + entry.FullName.ToLower();

                    var inCache = Zebble.Device.IO.Cache.GetFile(fullUrl.ToSafeFileName());

                    if (!await inCache.ExistsAsync())
                    {
                        try
                        {
                            // CreateNew throws if another writer created the file between the
                            // existence check and here. Only that "already exists" case is
                            // swallowed; any other error goes to the outer catch.
                            using var fs = new FileStream(inCache.FullName, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, false);
                            using var es = entry.Open();
                            await es.CopyToAsync(fs);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Lacks("File already exists")) throw;
                        }
                    }
                }

                // Written only after every entry is processed. Any earlier exception skips it, so
                // the bundle is fetched again on a later run, though its URL stays in Downloading
                // for the rest of this process.
                await File.WriteAllTextAsync("Word files are extracted from this file successfully.");
            }
            catch (Exception ex)
            {
                Log.For(this).Error(ex);
            }
        }
    }
}
