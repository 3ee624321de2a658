/*
 * Base for loaders that fetch a JSON resource by key, keep a copy in a cache file and convert it
 * to a result. Load tries the cached file first. It downloads when there is no result or the
 * subclass reports the file as stale. A download that parses is written back to the file,
 * encrypted when IsEncrypted is set. Most failures are logged or swallowed, so callers get null
 * when nothing could be loaded.
 */
using Olive;
using System.IO;
using System.Threading.Tasks;

namespace Domain
{
    public abstract class SecureLoader<TOut, TData, TKey>
    {
        protected TOut Result;
        protected TKey Key;
        public FileInfo File { get; protected set; }

        protected int CategoryId { get; set; }

        protected virtual bool IsEncrypted { get; set; } = true;

        /// <summary>
        /// Url calls the virtual GetUrl, so subclass overrides run here before the subclass
        /// constructor body. Key, and CategoryId in the second constructor, must be set before
        /// File.
        /// </summary>
        protected SecureLoader(TKey key)
        {
            Key = key;
            File = CacheManager.GetGenericCachedFile(Url, extension: "dat");
        }

        protected SecureLoader(TKey key, int categoryId)
        {
            Key = key;
            CategoryId = categoryId;
            File = CacheManager.GetGenericCachedFile(Url, extension: "dat");
        }

        protected abstract TOut Convert(TData data);
        protected abstract string GetUrl(TKey word);

        public string Url => GetUrl(Key);

        protected virtual bool IsFileStale() => false;

        public virtual async Task<TOut> Load()
        {
            await TryLoadOffline();

            // A failed download keeps whatever the offline pass produced.
            if (Result is null || IsFileStale())
                await LoadFromServer();

            return Result;
        }

        public virtual async Task<TOut> TryLoadOffline()
        {
            await TryLoadFromFile(File, IsEncrypted);
            return Result;
        }

        /// <summary>
        /// A missing or empty file returns the current Result unchanged. The decrypt flag defaults
        /// to false, so a direct call with one argument reads plain text.
        /// </summary>
        protected virtual async Task<TOut> TryLoadFromFile(FileInfo file, bool decrypt = false)
        {
            try
            {
                if (!file.Exists() || file.Length == 0) return Result;

                string json;

                if (decrypt)
                    json = EncryptionHelper.Decrypt(file.ReadAllBytes(), false);
                else
                    json = file.ReadAllText();

                await LoadFrom(json).ConfigureAwait(false);
            }
            catch
            {
                Log.For(this).Warning("Failed to load from file…");
                // File has been corrupted, but it doesn't matter since it will get overwritten eventually 
            }
            return Result;
        }

        async Task<bool> LoadFromServer()
        {
            var contents = await Download();

            if (contents is null) return false;

            var json = IsEncrypted ? EncryptionHelper.Decrypt(contents, true) : EncryptionHelper.GetString(contents, true);
            // Empty content returns false before anything is parsed or cached.
            if (json.IsEmpty()) return false;

            if (!await LoadFrom(json)) return false;

            // A failed cache write is ignored. Result is already filled, so the load still counts
            // as a success.
            try
            {
                await Cache(json);
            }
            catch { }

            return true;
        }

        Task Cache(string json)
        {
            if (IsEncrypted)
                return File.WriteAllBytesAsync(EncryptionHelper.Encrypt(json));
            return File.WriteAllTextAsync(json);
        }

        /// <summary>
        /// Returns null when offline or when the download throws.
        /// </summary>
        async Task<byte[]> Download()
        {
            if (await UserSession.IsOffline()) return null;

            try
            {
                return await UserSession.Download(Url.AsUri());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs after Convert. If it throws, LoadFrom returns false even though Result has already
        /// been assigned.
        /// </summary>
        protected virtual Task RefineResult() => Task.CompletedTask;

        async Task<bool> LoadFrom(string json)
        {
            try
            {
                Result = Convert(json.DeserializeJson<TData>());
                await RefineResult();
                return true;
            }
            catch
            {
                Log.For(this).Warning("Failed to load from JSON…");
                // File has been corrupted, but it doesn't matter since it will get overwritten eventually 
                return false;
            }
        }
    }
}
