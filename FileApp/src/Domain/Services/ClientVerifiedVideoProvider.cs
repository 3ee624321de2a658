/*
 * Supplies the video-specific bundle and download URLs and the line parsing for the client
 * verified asset provider, exposed as one lazily created shared instance.
 */
using Domain;
using Olive;
using Zebble;

namespace Domain.Services   
{
    public sealed class ClientVerifiedVideoProvider : ClientVerifiedAssetProvider<VerifiedVideoInfo>
    {
        static ClientVerifiedVideoProvider _current;
        public static ClientVerifiedVideoProvider Current => _current ?? (_current = new ClientVerifiedVideoProvider());
        protected override string GetBundleUrl(string version) => SolveRio.UrlDiscovery.GetVideoVerifiedTxtUrl(version);
        protected override string BuildDownloadUrl(Word word, string senseId) => SolveRio.UrlDiscovery.GetVerifiedVideoUrl(senseId);

        protected override VerifiedVideoInfo ParseAsset(string line)
        {
            // Lines that ShouldSkip matches, such as those containing ",0" or "reported:", give
            // null instead of a parsed asset.
            if (ShouldSkip(line)) return null;
            return VerifiedVideoInfo.Parse(line);
        }
    }
}
