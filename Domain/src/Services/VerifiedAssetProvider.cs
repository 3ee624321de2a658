using Olive;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Domain.Services
{
    /// <summary>
    /// Knows which senses have a verified asset (a video or a picture), from a gzipped list with a
    /// line "senseId,width,height" for each, and where each asset is downloaded from.
    /// </summary>
    public abstract class VerifiedAssetProvider<TAsset> where TAsset : VerifiedAssetInfo
    {
        /// <summary>
        /// The assets of the list, by sense id.
        /// </summary>
        protected readonly ConcurrentDictionary<string, TAsset> Senses = new();

        /// <summary>
        /// The list is asked for once a day: the date is its version.
        /// </summary>
        static string BundleVersion => DateTime.Today.ToString("yyyyMMdd");

        protected abstract FileInfo GetFileInfo(string path);

        protected abstract Task<byte[]> DoDownload(Uri uri);

        protected abstract string GetBundleUrl(string version);

        protected abstract string BuildDownloadUrl(string senseId);

        /// <summary>
        /// Null for a line that names no usable asset.
        /// </summary>
        protected abstract TAsset ParseAsset(string line);

        /// <summary>
        /// Loads the list. A failed download is logged and leaves the provider without assets.
        /// </summary>
        public async Task Initialize()
        {
            try { await DownloadBundle(); }
            catch (Exception ex) { Log.For(this).Error(ex); }
        }

        protected virtual async Task DownloadBundle()
        {
            var lines = (await DoDownload(GetBundleUrl(BundleVersion).AsUri())).UnGZip().ToString(Encoding.UTF8).ToLines().Trim();

            Senses.Clear();
            foreach (var asset in lines.Select(TryParse).ExceptNull()) Senses[asset.Id] = asset;
        }

        TAsset TryParse(string line)
        {
            try { return ParseAsset(line); }
            catch { return null; }
        }

        /// <summary>
        /// The address of the sense's verified asset, or null when it has none.
        /// </summary>
        public string TryGetUrl(WordSense sense) => TryGetUrl(sense?.ID);

        public string TryGetUrl(Word word) => TryGetUrl(word?.PrimarySenseId);

        string TryGetUrl(string senseId) => senseId.HasValue() && Senses.ContainsKey(senseId) ? BuildDownloadUrl(senseId) : null;
    }
}
