/*
 * Adapts the verified asset provider to the device: files resolve through Device.IO and downloads
 * go through the device network cache. After the base bundle download fills Senses, sense IDs the
 * user reported earlier are read from a local file named after the asset type and removed. Reports
 * therefore stay filtered across restarts.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace Domain.Services
{
    public abstract class ClientVerifiedAssetProvider<TAsset> : VerifiedAssetProvider<TAsset>
        where TAsset : VerifiedAssetInfo
    {
        readonly FileInfo ReportedFile;

        protected ClientVerifiedAssetProvider() => ReportedFile = GetFileInfo(typeof(TAsset).Name + "-ReportedSenseIds.gz");

        protected override FileInfo GetFileInfo(string path) => Device.IO.File(path);
        protected override Task<byte[]> DoDownload(Uri uri) => Device.Network.FromCacheOrDownload(uri, 2, 30);

        protected bool ShouldSkip(string line) => line.ContainsAny(new[] { "reported:", ",0" }, true);

        protected override async Task DownloadBundle()
        {
            await base.DownloadBundle();

            if (Senses.None()) return;

            try
            {
                // Any failure while reading the reported file is swallowed, so the bundle already
                // loaded stays usable.
                if (await ReportedFile.ExistsAsync())
                    (await ReportedFile.ReadAllTextAsync()).ToLines()
                    .Trim().Do(x => Senses.TryRemove(x));
            }
            catch { }
        }

        public void Report(string senseId)
        {
            Senses.TryRemove(senseId);

            // Appending keeps every earlier report, so the next DownloadBundle removes all of them
            // again.
            ReportedFile.AppendLine(senseId);
        }
    }
}
