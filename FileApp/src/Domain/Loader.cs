/*
 * Fetches a word's JSON payload into TOut, using a cached file and the network in turn. Load uses
 * the cache when it is present, longer than 20 bytes and not stale; otherwise it downloads. It
 * falls back to a stale cache last and returns the type default if everything fails. Downloads are
 * unzipped and deserialized, and are written to the cache only after deserialization succeeds.
 * Subclasses supply the URL and may refine Result after deserialization.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Zebble;
using UI;

namespace Domain
{
    public abstract class Loader<TOut>
    {
        public FileInfo File;
        protected TOut Result;
        protected Word Word;

        protected abstract string GetUrl(string word);

        protected Loader(Word word)
        {
            // Word must be set before File, because Url reads Word. GetUrl runs here, before any
            // subclass constructor body, so overrides must not depend on subclass fields.
            Word = word;
            File = UIContext.GetCachedFile(Url);
        }

        public string Url => GetUrl(Word.Text.ToLower());

        protected virtual bool IsFileStale() => false;

        public async Task<TOut> Load()
        {
            // A file of 20 bytes or fewer is treated as missing.
            var fileExists = File.Exists() && File.Length > 20;

            if (fileExists && !IsFileStale())
                if (await LoadFromFile()) return Result;

            if (await LoadFromServer()) return Result;

            // Reached when the cache was stale and the server failed, so old data is used rather
            // than none.
            if (fileExists)
                if (await LoadFromFile()) return Result;

            return default;
        }

        async Task<bool> LoadFromFile()
        {
            try
            {
                var json = await File.ReadAllTextAsync();

                return await LoadFrom(json);
            }
            catch
            {
                Device.Log.Warning("Failed to load from file ...");
                return false;
            }
        }

        async Task<bool> LoadFromServer()
        {
            var data = await Download();
            if (data == null) return false;

            var json = await ExtractJson(data);
            if (json.LacksValue()) return false;

            if (!await LoadFrom(json)) return false;

            // A failed cache write is ignored; the freshly loaded Result is still returned.
            try { await File.WriteAllTextAsync(json); } catch { }

            return true;
        }

        async Task<byte[]> Download()
        {
            if (await UIContext.IsOffline()) return null;

            try
            {
                return await Device.Network.Download(Url.AsUri(), 2, 3);
            }
            catch (Exception ex)
            {
                // Errors are reported only when the device seems online and the URL has no
                // "/news/" segment. Either way, null makes the caller fall through.
                if (await UIContext.IsOnline() && Url.Lacks("/news/"))
                    await new Exception("Failed to download " + Url, ex).Report();
                return null;
            }
        }

        async Task<string> ExtractJson(byte[] data)
        {
            try
            {
                // Gzip is tried first and then the alternative decompressor. Null comes back when
                // both fail, which LoadFromServer treats as failure.
                return data.UnGZip().ToString(System.Text.Encoding.UTF8);
            }
            catch
            {
                try
                {
                    return MyDecompress.AlternativeDecompress(data);
                }
                catch
                {
                    return null;
                }
            }
        }

        protected virtual Task RefineResult() => Task.CompletedTask;

        async Task<bool> LoadFrom(string json)
        {
            try
            {
                Result = JsonConvert.DeserializeObject<TOut>(json);
                await RefineResult();
                return true;
            }
            catch
            {
                Device.Log.Warning("Failed to loead from JSON ... ");
                return false;
            }
        }
    }
	
	public class WordContentLoader : Loader<WordContent>
	{
		public WordContentLoader(Word word) : base(word) { }

		protected override string GetUrl(string word) => WordBundleLoader.GetUrl(word);

		protected override async Task RefineResult()
		{
			// Passes the loader's Word to the deserialized content; this is skipped when
			// deserialization produced null.
			Result?.Load(Word);
            await Task.CompletedTask;
        }
    }
}
