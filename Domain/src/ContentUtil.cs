/*
 * Pre-generates tip images by requesting an image URL for each usage tip from the configured
 * images endpoint. The static counters record whether each tip's image was already cached, newly
 * created or failed. GenerateTipImages gathers the tips from the top-ranked words and phrases,
 * writes their ids to a cache file, and then calls GenerateImage for each tip in concurrent
 * batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    public class ContentUtil
    {
        /// <summary>
        /// Running totals shared by every GenerateImage call; they are only incremented here.
        /// </summary>
        static int Existed, Created, Failed;

        public static async Task GenerateImage(ProTip tip, bool canRetry = true)
        {
            // The tip's example text is encrypted and base64-encoded to form the request key.
            var code = EncryptionHelper.Encrypt(tip.Example, true).ToBase64String();

            // The base64 code is URL-encoded because it can contain characters such as '+', '/'
            // and '='.
            var url = SolveRio.ConfiguredEndpoints.Of("images", "https://images.example") + "/tips?for=" + code.UrlEncode();
            // Checked before the download, because the download itself can fill the cache and
            // would make every image look as if it already existed.
            var cached = url.AsUri().InCache().Exists();

            try
            {
                var response = await UserSession.FromCacheOrDownload(url.AsUri()).ConfigureAwait(false);

                // A successful response is a UTF-8 body that parses as a URL; any other body
                // counts as a failure.
                if (Encoding.UTF8.GetString(response).IsUrl())
                {
                    if (cached) Existed++;
                    else Created++;
                }
                else
                {
                    Failed++;
                    GC.Collect();
                }
            }
            catch (Exception e)
            {
                // At most two attempts are made: the retry passes canRetry false, so a second
                // exception is counted as failed.
                if (canRetry)
                {
                    await Task.Delay(30.Seconds());
                    await GenerateImage(tip, canRetry: false);
                }
                else
                {
                    Failed++;
                    GC.Collect();
                }
            }
        }

        public static async Task GenerateTipImages()
        {
            var ids = new List<int>();
            var tips = new List<ProTip>();

            // The top 20,000 words and 3,000 phrases by Rank, materialized before the awaits
            // inside the loop.
            foreach (var word in Words.AllWords().OrderBy(v => v.Rank).Take(20000)
                .Concat(Words.Phrases().OrderBy(v => v.Rank).Take(3000)).ToArray())
            {
                var content = await word.Content().Get(v => v.Senses.First());

                ids.Add(word.ID);

                foreach (var tip in content.GetUsageTips(false))
                    tips.Add(tip);
            }

            // The ids are joined with '|' and gzipped, and this is written before any image is
            // generated.
            UserSession.Cache.GetFile("TipsWithImages.gz")
                .WriteAllBytes(ids.ToString("|").GZip());

            // tips.Count / 25 is passed as the chunk size, so 5,000 tips give chunks of 200. The
            // chunks run concurrently, and the tips within each chunk are awaited one after
            // another.
            await tips.Chop(tips.Count / 25).AwaitAll(batch =>
                batch.AwaitSequential(x => GenerateImage(x))).ConfigureAwait(false);
        }
    }
}
