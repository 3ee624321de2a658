/*
 * Downloads gzipped word-definition bundles, each covering 1000 ranks, and splits them into one
 * cached file per word. A loader maps a rank to a bundle index and its cached bundle file. Load
 * starts a background download only when that file is missing and the index is not already in
 * progress. After the per-word files are written, the bundle file is overwritten with a short
 * marker text, so its existence marks the bundle as done. The static Downloading list and
 * IsBusyDownloading flag are shared by all loaders, so one bundle downloads at a time.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class WordBundleLoader
    {
        /// <summary>
        /// These are bundle indices started in this process. An index is removed only when a
        /// download fails while online, so other failures leave it blocked for the rest of the
        /// process.
        /// </summary>
        private static List<int> Downloading = new();
        private static string BaseUrl = SolveRio.ConfiguredEndpoints.Of("content", "https://content-cdn.example") + "/definitions/v20";
        private static bool IsBusyDownloading;

        protected System.IO.FileInfo File;
        private int BundleIndex;

        private string Url => $"{BaseUrl}/Words{BundleIndex}k.gz";
        internal static string GetUrl(string word) => $"{BaseUrl}/{word}.gz";

        public WordBundleLoader(int rank)
        {
            // Ranks 0–999 map to bundle 1. Rank 2500 gives floor(2.5)+1 = 3, so Url ends in
            // Words3k.gz.
            BundleIndex = (int)Math.Floor(rank / 1000.0) + 1;
            File = UI.UIContext.GetCachedFile(Url);
        }

        public static bool NeedsDownloading(Word word)
        {
            return new WordBundleLoader(word.Rank).NeedsDownloading();
        }

        private bool NeedsDownloading()
        {
            // Test mode never downloads.
            if (UI.UIContext.IsTestMode()) return false;
            if (File.Exists()) return false;
            if (Downloading.Contains(BundleIndex)) return false;
            return true;
        }

        public void Load()
        {
            // The index is added before the task starts, so later calls for the same bundle skip
            // even before the download begins.
            if (NeedsDownloading())
            {
                Downloading.Add(BundleIndex);
                // The download runs as a background task that Load does not wait for.
                Task.Factory.StartNew(DoLoad, TaskCreationOptions.LongRunning).RunInParallel();
            }
        }

        private async Task DoLoad()
        {
            // A null download or failed decompression makes SplitIntoFiles return false, so no
            // marker is written and the bundle file stays absent.
            var content = await DownloadJson();
            var success = await SplitIntoFiles(content);
            if (success)
            {
                await File.WriteAllTextAsync("Word files are extracted from this file successfully.");
            }
        }

        private async Task<string> DownloadJson()
        {
            var data = await Download();

            if (data == null) return null;

            try
            {
                // UTF-8 gunzip is tried first, then MyDecompress.AlternativeDecompress. If both
                // throw, the result is null.
                return data.UnGZip().ToString(Encoding.UTF8);
            }
            catch
            {
                try
                {
                    return MyDecompress.AlternativeDecompress(data);
                }
                catch
                {
                    return null;
                }
            }
        }

        private async Task<byte[]> Download()
        {
            await UI.UIContext.AwaitConnection(10);

            // It polls every 200 ms until no other loader is downloading.
            while(IsBusyDownloading)
            {                   
                await Task.Delay(200);
            }

            try
            {
                IsBusyDownloading = true;

                return await Device.Network.Download(url: Url.AsUri(), progressFrequency: 2, retries: 50);
            }
            catch
            {
                IsBusyDownloading = false;

                // On failure while online, the bundle is released for a later attempt and null is
                // returned. While offline, the method calls itself again, which first waits for a
                // connection.
                if (await UI.UIContext.IsOnline())
                {
                    Downloading.Remove(BundleIndex);
                    return null;
                }
                return await Download();
            }finally
            {
                IsBusyDownloading = false;
            }

        }

        private async Task<bool> SplitIntoFiles(string json)
        {
            // Null or empty JSON means nothing was downloaded or decompressed.
            if (json.LacksValue()) return false;
            var words = JsonConvert.DeserializeObject<WordContent[]>(json);
            Device.Log.Message($"Download Word Content Bundle {BundleIndex} with " + words.Count() + " items");
            var done = 0;
            foreach (var word in words)
            {
                // Each word's file is keyed by the lowercase word's URL, the same path GetUrl
                // gives readers. Existing files are kept rather than overwritten.
                var item = UI.UIContext.GetCachedFile(GetUrl(word.WordText.ToLower()));
                if (!item.Exists())
                {
                    await item.WriteAllTextAsync(JsonConvert.SerializeObject(word));
                }
                // Every 100 words it logs progress and pauses 50 ms, so a 1000-word bundle pauses
                // 10 times.
                if (++done % 100 == 0)
                {
                    Device.Log.Message("Extracted " + done + " files...");
                    await Task.Delay(50);
                }
            }
            Device.Log.Message("All all files created successfully ... ");
            return true;
        }

        /// <summary>
        /// Being async void, this returns to the caller at its first await, and its exceptions do
        /// not reach the caller.
        /// </summary>
        public static async void DownloadAll()
        {
            // With an ideal start of 3000, only ranges starting under 9000 are taken. One loader
            // is built per range start, and only those whose bundle still needs downloading are
            // kept.
            var items = WordRangeKnowledge.Ranges()
                .Where(v => v.RangeFrom < WordRangeKnowledge.Ideal.RangeFrom + 6000)
                .Select(x => new WordBundleLoader(x.RangeFrom))
                .Where(v => v.NeedsDownloading())
                .ToArray();

            Device.Log.Message(items.Length + " ranges to download");
            foreach (var range in items)
            {
                // It waits for a connection before each bundle and 200 ms after starting one. Load
                // only starts background work, so the actual downloads queue on IsBusyDownloading.
                await UI.UIContext.AwaitConnection(2);
                try
                {
                    range.Load();
                    await Task.Delay(200);
                }
                catch (Exception ex)
                {
                    Device.Log.Warning(ex.ToFullMessage());
                }
            }
        }
    }
}
