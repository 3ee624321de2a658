/*
 * Adapts the verified-asset provider for the client: file paths resolve into cache storage, and
 * downloads go through the session's cache-or-download call. Sense IDs the user reports are
 * removed from the loaded senses and appended to a per-asset-type file. After each bundle
 * download, that file is read back and its IDs are removed again, so reported assets stay
 * excluded.
 */
using Olive;
using System.IO;
using System.Threading.Tasks;

namespace Domain.Services
{
    public abstract class ClientVerifiedAssetProvider<TAsset> : VerifiedAssetProvider<TAsset> where TAsset : VerifiedAssetInfo
    {
        readonly FileInfo ReportedFile;

        protected ClientVerifiedAssetProvider()
        {
            ReportedFile = GetFileInfo(typeof(TAsset).Name + "-ReportedSenseIds.gz");
        }

        protected override FileInfo GetFileInfo(string path) => StorageManager.Cache.GetFile(path);

        protected override Task<byte[]> DoDownload(System.Uri uri) => UserSession.FromCacheOrDownload(uri);

        protected override async Task DownloadBundle()
        {
            await base.DownloadBundle();
            // Reading the report file is skipped when the bundle yielded no senses.
            if (Senses.None()) return;

            try
            {
                // A failure while reading the file is swallowed, leaving the downloaded senses
                // unfiltered.
                if (ReportedFile.Exists)
                    File.ReadAllLines(ReportedFile.FullName).Do(x => Senses.TryRemove(x));
            }
            catch { }
        }

        public void Report(string senseId)
        {
            Senses.TryRemove(senseId);
            ReportedFile.AppendLine(senseId);
        }
    }
}
