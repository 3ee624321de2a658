/*
 * Loads one subject's details from an unencrypted personalization bundle, keyed by subject id and
 * scoped by category id. The cache file name and the download name both follow the pattern
 * subject-category-subject, under the schema version and the latest data version.
 */
using Olive;
using System.Net.Http;
using System.IO;
using System;

namespace Domain
{
    class SubjectDetailsLoader : SecureLoader<SubjectDetail, SubjectDetail, int>
    {
        const int SchemaVersion = 9;

        public string ResourceName => $"subject-{base.CategoryId}-{Key}";

        string DataVersion => Services.Features.GetPersonalizationLatestDataVersion("Personalization" + SchemaVersion);

        protected override bool IsEncrypted => false;

        public SubjectDetailsLoader(int subjectId, int categoryId) : base(subjectId,categoryId) => File = GetBundleLocation();

        internal FileInfo GetBundleLocation()
        {
            return CacheManager.GetDirectedCacheFile("Personalization", SchemaVersion, DataVersion, ResourceName, "axx");
        }

        protected override SubjectDetail Convert(SubjectDetail data) => data;

        /// <summary>
        /// For example, category 4 and subject 12 download subject-4-12.gz.
        /// </summary>
        protected override string GetUrl(int word) => SolveRio.UrlDiscovery.Personalization(SchemaVersion, DataVersion, $"subject-{base.CategoryId}-{word}.gz");
    }
}
