/*
 * Loads the category list as plain JSON from a versioned file in the directed cache. When that
 * file yields nothing, it reads Categories.json from the session cache instead, and that fallback
 * also forces a server fetch. Load appends the custom word lists after the categories.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SolveRio;

namespace Domain
{
    class CategoriesBundleLoader
        : SecureLoader<List<Category>, List<Category>, string>
    {
        /// <summary>
        /// Set only when the fallback file was read. IsFileStale returns it, so Load downloads even
        /// though Result is filled.
        /// </summary>
        bool IsResourceFileLoaded;
        readonly FileInfo ResourceFile = UserSession.Cache.GetFile("Categories.json");
        const int SchemaVersion = 9;

        public static string ResourceName => "categories";

        static string DataVersion => Features.GetPersonalizationLatestDataVersion($"Personalization{SchemaVersion}");

        protected override bool IsEncrypted => false;

        public CategoriesBundleLoader() : base("categories")
        {
            // Replaces the hashed location chosen by the base constructor with the directed cache
            // file for the current data version.
            File = GetBundleLocation();
        }

        internal FileInfo GetBundleLocation() => CacheManager.GetDirectedCacheFile("Personalization", SchemaVersion, DataVersion, ResourceName, "axx");

        protected override List<Category> Convert(List<Category> data) => data;

        /// <summary>
        /// The word "categories" becomes "categories.gz" under schema 9 and the current data
        /// version.
        /// </summary>
        protected override string GetUrl(string word) => UrlDiscovery.Personalization(SchemaVersion, DataVersion, word + ".gz");

        protected override bool IsFileStale() => IsResourceFileLoaded;

        public override async Task<List<Category>> TryLoadOffline()
        {
            // Reset first so that an earlier fallback does not force a download on this load.
            IsResourceFileLoaded = false;

            await base.TryLoadOffline();

            if (Result is null)
            {
                await TryLoadFromFile(ResourceFile);
                IsResourceFileLoaded = true;
            }

            return Result;
        }

        /// <summary>
        /// Categories come first, followed by the custom word lists.
        /// </summary>
        public override Task<List<Category>> Load() => base.Load().Concat(CustomWordListsOperator.Load()).ToList();
    }
}
