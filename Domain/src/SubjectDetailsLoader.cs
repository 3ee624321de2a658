/*
 * Loads one subject's detail as plain JSON, keyed by subject id within a category, through the
 * directed cache with a server fallback.
 */
using System.IO;
using SolveRio;

namespace Domain
{
    public class SubjectDetailsLoader : SecureLoader<SubjectDetail, SubjectDetail, int>
    {
        const int SchemaVersion = 9;

        /// <summary>
        /// Category 4 with subject 12 gives "subject-4-12".
        /// </summary>
        public string ResourceName => $"subject-{CategoryId}-{Key}";

        static string DataVersion => Features.GetPersonalizationLatestDataVersion($"Personalization{SchemaVersion}");

        protected override bool IsEncrypted => false;

        public SubjectDetailsLoader(int subjectId, int categoryId) : base(subjectId, categoryId)
        {
            File = GetBundleLocation();
        }

        internal FileInfo GetBundleLocation() => CacheManager.GetDirectedCacheFile("Personalization", SchemaVersion, DataVersion, ResourceName, "axx");

        protected override SubjectDetail Convert(SubjectDetail data) => data;

        /// <summary>
        /// Reads CategoryId, which the base constructor sets before it first reads Url. For
        /// example, this gives "subject-4-12.gz".
        /// </summary>
        protected override string GetUrl(int word) => UrlDiscovery.Personalization(SchemaVersion, DataVersion, $"subject-{CategoryId}-{word}.gz");
    }
}
