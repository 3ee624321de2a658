/*
 * Loads the category list from an unencrypted personalization bundle and caches it in a file. The
 * file's location depends on the schema version and on the latest data version reported by
 * features. The gzipped resource is downloaded under the key's name.
 */
using Olive;
using System.Net.Http;
using System.Collections.Generic;
using System.IO;
using System;

namespace Domain
{
    class CategoriesBundleLoader : SecureLoader<List<Category>, List<Category>, string>
    {
        const int SchemaVersion = 9;

        public string ResourceName => "categories";

        /// <summary>
        /// Recomputed on each access, so each URL built uses the latest data version reported at
        /// that time.
        /// </summary>
        string DataVersion => Services.Features.GetPersonalizationLatestDataVersion("Personalization" + SchemaVersion);

        protected override bool IsEncrypted => false;

        public CategoriesBundleLoader() : base("categories") => File = GetBundleLocation();

        internal FileInfo GetBundleLocation()
        {
            return CacheManager.GetDirectedCacheFile("Personalization", SchemaVersion, DataVersion, ResourceName, "axx");
        }

        protected override List<Category> Convert(List<Category> data) => data;

        protected override string GetUrl(string word) => SolveRio.UrlDiscovery.Personalization(SchemaVersion, DataVersion, word + ".gz");
    }
}
