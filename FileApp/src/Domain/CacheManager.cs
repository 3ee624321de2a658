/*
 * Works out where cached files live and removes old ones. Generic files get a hashed URL name in
 * the app cache, and directed files sit in resource, schema and data-version folders under a
 * resources folder. ClearCache deletes any file not accessed for a day and then keeps only the
 * highest schema and version folders. ClearGarbage deletes cached word images and videos that have
 * not been accessed in the last ten minutes.
 */
using System.IO;
using System.Threading.Tasks;

namespace Domain
{
    using Domain.Services;
    using Olive;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using Zebble;
    using Zebble.Device;
    using Zebble.Mvvm;

    static class CacheManager
    {
        static readonly DirectoryInfo DirectedCacheDirectory = StorageManager.Cache.GetOrCreateSubDirectory("resources");
        /// <summary>
        /// Holds one DirectoryInfo per resource|schema|version key, so later lookups reuse the
        /// entry instead of building the path again.
        /// </summary>
        static readonly ConcurrentDictionary<string, DirectoryInfo> DirectedCacheDirectories = new();

        internal static FileInfo GetGenericCachedFile(string url, string contentType = "content", string extension = "dat")
        {
            // Spaces and dots are trimmed, so ".jpg" and "jpg" give the same name: contentType
            // "image" with extension ".jpg" gives image_<hash>.jpg. A null url leaves the hash
            // part empty.
            var key = $"{contentType}_{url?.ToIOSafeHash()}.{extension.Trim(' ', '.')}";
            return StorageManager.Cache.GetFile(key);
        }

        internal static FileInfo GetDirectedCacheFile(string resource, int schema, string dataVersion, string key, string extension = "dat")
        {
            var path = $"{resource}|{schema}|{dataVersion}";
            // This runs on every call, even when the folder is already in the dictionary. A folder
            // that ClearCache deleted is therefore created again before a file in it is returned.
            Path.Combine(DirectedCacheDirectory.FullName, resource, schema.ToString(), dataVersion).AsDirectory().EnsureExists();

            return DirectedCacheDirectories.GetOrAdd(path, _ => Path.Combine(DirectedCacheDirectory.FullName, resource, schema.ToString(), dataVersion).AsDirectory().EnsureExists()).GetFile(key + "." + extension.Trim(' ', '.'));
        }

        static async Task RemoveUnnecessaryDirectedCache()
        {
            try
            {
                // Each child folder is a resource. Only its highest schema folder is kept, and
                // then only the highest version folder inside that schema. Any exception ends the
                // pass without an error.
                foreach (var dir in DirectedCacheDirectory.EnumerateDirectories())
                {
                    var schemas = dir.EnumerateDirectories().ToArray();
                    if (schemas.None()) continue;

                    var versions = (await KeepHighest(schemas)).EnumerateDirectories().ToArray();
                    if (versions.Any()) await KeepHighest(versions);
                }
            }
            catch { }
        }

        /// <summary>
        /// Folders are ranked by their name read as a number, so "10" beats "2". The rest are
        /// deleted in parallel, one per processor at most. A single folder is returned without
        /// deleting anything.
        /// </summary>
        static async Task<DirectoryInfo> KeepHighest(DirectoryInfo[] directories)
        {
            if (directories.IsSingle()) return directories[0];

            var highest = directories.OrderByDescending(x => x.Name.FastToInt()).FirstOrDefault();
            await directories.Except(highest).ForEachAsync(Environment.ProcessorCount, directory => directory.DeleteAsync(true, true));

            return highest;
        }

        static IEnumerable<string> GetAssetUrls(Word word)
        {
            yield return Services.WordImages.GetImageUrl(word);
            yield return ClientVerifiedVideoProvider.Current.TryGetUrl(word);
        }

        /// <summary>
        /// Null URLs, such as a missing video, are dropped. Each URL becomes a full cache path, so
        /// it can match the paths listed from the cache.
        /// </summary>
        static IEnumerable<string> GetAssets(Word word) =>
            GetAssetUrls(word).ExceptNull().Select(x => Device.IO.Cache.PathCombine(x.ToSafeFileName('-')));

        internal static async Task ClearGarbage()
        {
            var since = DateTime.UtcNow.AddMinutes(-10);
            var until = DateTime.UtcNow.AddWeeks(3);

            var knownIds = UserSession.Current.Known.Words.SelectMany(GetAssets).ToArray();

            // Except removes unknown words whose practice falls due within three weeks, so the
            // assets of words needed soon are kept.
            var unknownQueuedIds = UserSession.Current.Unknown.Words
                .Except(x => x.Learning().PracticeDue() < until)
                .SelectMany(GetAssets).ToArray();

            var infavorableCache = StorageManager.BaseCache.GetFiles(recursive: true)
                .Intersect(knownIds.Concat(unknownQueuedIds))
                .Select(v => v.AsFile())
                .Where(x => x.LastAccessTimeUtc < since).ToArray();

            var unknownCache = StorageManager.BaseCache.GetFiles(recursive: true)
                .Intersect(knownIds.Concat(unknownQueuedIds))
                .Select(v => v.AsFile())
                .Except(infavorableCache)
                .Where(x => x.LastAccessTimeUtc < DateTime.UtcNow.AddDays(-14)).ToArray();

            // Each delete has its own guard, so one failed delete does not stop the rest.
            foreach (var item in infavorableCache.Concat(unknownCache))
            {
                try
                {
                    item.Delete();
                }
                catch { }
            }
        }

        internal static async Task ClearCache()
        {
            DialogViewModel.Current.Toast("Clearing in the background...", cancelRunning: true);

            var since = DateTime.UtcNow.AddDays(-1);

            // This sweeps the whole device cache, including AppCache and the directed resources
            // folders.
            var deleted = StorageManager.BaseCache.GetFiles(recursive: true)
                .Select(x => x.AsFile())
                .Where(x => x.LastAccessTimeUtc < since).ToArray();
            var total = 0L;

            foreach (var item in deleted)
            {
                try
                {
                    // Length is read before Delete because it cannot be read once the file is
                    // gone.
                    total += item.Length;
                    item.Delete();
                }
                catch { }
            }

            await RemoveUnnecessaryDirectedCache();

            if (total > 0)
                DialogViewModel.Current.Toast("Removed " + total.ToFileSizeString(1) + " from cache.", true);
        }
    }
}
