/*
 * Hands out cache file locations and prunes old cache content. Generic files sit flat in the app
 * cache folder under a hashed name. Directed files sit in a resources/resource/schema/version
 * tree, and each version folder is remembered per key. ClearCache deletes files in the base cache
 * that have not been accessed within a time window. It then walks the directed tree and keeps only
 * the numerically highest schema folder, and inside it the highest version folder, of each
 * resource.
 */
using Olive;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public static class CacheManager
    {
        /// <summary>
        /// Root of the directed tree, resolved once on first use of the class.
        /// </summary>
        private static readonly DirectoryInfo DirectedCacheDirectory = StorageManager.Cache.GetOrCreateSubDirectory("resources");
        /// <summary>
        /// Remembers version folders under the key "resource|schema|version". Entries are only ever
        /// added here, so a folder deleted by pruning still has an entry.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DirectoryInfo> DirectedCacheDirectories = new ConcurrentDictionary<string, DirectoryInfo>();

        /// <summary>
        /// The name is contentType, an underscore, the IO-safe hash of the url, a dot and the
        /// extension with spaces and dots trimmed. For example, extension ".json" gives
        /// content_&lt;hash&gt;.json. A null url leaves the hash part empty.
        /// </summary>
        public static FileInfo GetGenericCachedFile(string url, string contentType = "content", string extension = "dat")
            => StorageManager.Cache.GetFile($"{contentType}_" + url?.ToIOSafeHash() + "." + extension.Trim(' ', '.'));

        public static FileInfo GetDirectedCacheFile(string resource, int schema, string dataVersion, string key, string extension = "dat")
        {
            var directoryKey = $"{resource}|{schema}|{dataVersion}";

            // Creates the folder on every call, even when the remembered entry exists, so a folder
            // removed by pruning exists again before a file in it is returned.
            Path.Combine(DirectedCacheDirectory.FullName, resource, schema.ToString(), dataVersion).AsDirectory().EnsureExists();

            var directory = DirectedCacheDirectories.GetOrAdd(directoryKey, _ =>
              Path.Combine(DirectedCacheDirectory.FullName, resource, schema.ToString(), dataVersion).AsDirectory()
                    .EnsureExists());

            // For example, key "categories" with extension "axx" gives
            // resources/Personalization/9/<version>/categories.axx.
            return directory.GetFile(key + "." + extension.Trim(' ', '.'));
        }

        static async Task RemoveUnnecessaryDirectedCache()
        {
            // Any error ends the whole walk silently, so ClearCache never fails because of
            // pruning.
            try
            {
                foreach (var resourceDirectory in DirectedCacheDirectory.EnumerateDirectories())
                {
                    var schemaDirectories = resourceDirectory.EnumerateDirectories().ToArray();

                    if (schemaDirectories.None()) continue;

                    // Schema folders are reduced to the highest one first, and only that
                    // survivor's version folders are reduced next.
                    var versionDirectories = (await KeepHighest(schemaDirectories)).EnumerateDirectories().ToArray();

                    if (versionDirectories.None()) continue;

                    await KeepHighest(versionDirectories);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps the directory whose name parses to the largest number and deletes the rest,
        /// running up to one delete per processor at a time. Callers pass non-empty arrays, and a
        /// single entry is returned untouched. For folders 7, 9 and 10, folder 10 is kept and 7 and
        /// 9 are removed.
        /// </summary>
        private static async Task<DirectoryInfo> KeepHighest(DirectoryInfo[] directories)
        {
            if (directories.IsSingle())
                return directories[0];

            var highest = directories.OrderByDescending(x => x.Name.FastToInt()).FirstOrDefault();

            await directories.Except(highest).ForEachAsync(Environment.ProcessorCount, directory => directory.DeleteAsync(true, true));

            return highest;
        }

        /// <summary>
        /// The cutoff defaults to one day before now, so passing 7 days deletes only files last
        /// accessed more than a week ago.
        /// </summary>
        public static async Task ClearCache(TimeSpan? duration = null)
        {
            // There is not a great deal of reliability in validating these using .LastAccessTimeUtc so
            // we should choose an old enough duration as a buffer
            var since = DateTime.UtcNow.Subtract(duration ?? 1.Days()); 
            // The candidate list is built in full before any file is deleted.
            var filesToDelete = StorageManager.BaseCache.GetFiles(true)
                .Select(x => x.AsFile())
                .Where(x => x.LastAccessTimeUtc < since)
                .ToArray();
            var totalDeleted = 0L;

            foreach (var file in filesToDelete)
            {
                // Each file is tried on its own, so one locked file does not stop the rest. Its
                // length is added before the delete is attempted.
                try
                {
                    totalDeleted += file.Length;

                    file.Delete();
                }
                catch
                {
                    // Continue
                }
            }
            
            // Pruning runs after file deletion, so it sees the tree as it stands after the sweep.
            await RemoveUnnecessaryDirectedCache();
        }
    }
}
