/*
 * Supplies verified videos to the client as one lazily created shared instance. It points the base
 * provider at the video bundle and per-sense video URLs. Parsed entries whose width or height is
 * zero are discarded.
 */
using SolveRio;

namespace Domain.Services
{
    public sealed class ClientVerifiedVideoProvider : ClientVerifiedAssetProvider<VerifiedVideoInfo>
    {
        static ClientVerifiedVideoProvider _current;
        public static new ClientVerifiedVideoProvider Current => _current ?? (_current = new ClientVerifiedVideoProvider());

        protected override string GetBundleUrl(string version) => UrlDiscovery.GetVideoVerifiedTxtUrl(version);

        protected override string BuildDownloadUrl(string senseId) => UrlDiscovery.GetVerifiedVideoUrl(senseId);

        protected override VerifiedVideoInfo ParseAsset(string line)
        {
            var info = VerifiedVideoInfo.Parse(line);
            if (info.Width == 0 || info.Height == 0) return null;

            return info;
        }
    }
}
