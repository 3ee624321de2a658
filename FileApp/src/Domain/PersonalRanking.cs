/*
 * Derives favoured words from liked profession subjects. Their ids form a rank-calculator URL, and
 * the response is read from the device cache or downloaded and cached in the background. The
 * response is then parsed as comma-separated integers and handed to Words, after which Words
 * initialises its structures. LoadQuotes loads liked people subjects and merges their quote
 * examples per word.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Device;

namespace Domain
{
    public static class PersonalRanking
    {
        public static void Update()
        {
            // Structures are initialised by UpdateFavouredStatus once the favoured list is updated.
            UpdateFavouredStatus();
        }

        public static async Task LoadQuotes()
        {
            var subjects = Personalization.GetLikedSubjects(CategoryType.People)
                .OrderByDescending(x => x.HasDetails).ToArray();

            // Subjects are loaded one at a time, and sorting by HasDetails puts already-loaded
            // ones first.
            foreach (var subject in subjects) await subject.LoadDetails();
            // The same word from several subjects is pooled, de-duplicated, shuffled and capped at
            // 10 examples.
            subjects.Select(x => x.Details?.QuoteExamples).ExceptNull()
                .Select(x => x.GetProvider())
                .SelectMany(dict => dict)
                .ToLookup(pair => pair.Key, pair => pair.Value)
                .ToDictionary(group => group.Key, group => group.SelectMany(v => v).Distinct().OrderBy(x => new Random().Next()).Take(10).ToArray());
        }

        /// <summary>
        /// Separate try blocks let InitializeStructures run even when fetching fails. In that case
        /// UpdatedFavoured is not called.
        /// </summary>
        static async void UpdateFavouredStatus()
        {
            try
            {
                var chosen = Personalization.GetLikedSubjects(CategoryType.Profession)
                    .Select(x => x.Id).ToArray();

                // With no liked professions, no request is made and an empty list is passed on.
                var words = new int[0];
                if (chosen.HasAny())
                    words = await GetWordsFor(chosen);

                Words.UpdatedFavoured(words);
            }
            catch (Exception ex) { Log.For(typeof(PersonalRanking)).Error(ex); }

            try { Words.InitializeStructures(); }
            catch (Exception ex) { Log.For(typeof(PersonalRanking)).Error(ex); }
        }

        static async Task<int[]> GetWordsFor(int[] likedSubjects)
        {
            // Ids are joined with dashes, so [3, 7] becomes "3-7".
            var url = UrlDiscovery.GetRankCalculatorUrl(string.Join("-", likedSubjects));

            var data = await GetFromCache(url);

            // Downloads only on a cache miss or an empty cache entry. A failed download is
            // swallowed and leaves data as it was.
            if (!data.HasAny())
            {
                try
                {
                    data = await url.AsUri().DownloadData();
                    if (data.HasAny())
                        Task.Run(() => CacheWordList(url, data)).GetAwaiter();
                }
                catch { }
            }

            // Parsing "5,0,5,9" yields [5, 9], because duplicates and zeros are dropped.
            return System.Text.Encoding.UTF8.GetString(data ?? new byte[0]).Split(",", StringSplitOptions.None)
                      .ExceptNull().Select(x => x.FastToInt()).Distinct().Except(x => x == 0).ToArray();
        }

        static async Task<byte[]> GetFromCache(string fileName)
        {
            // The URL, made file-name safe, is the cache key. CacheWordList uses the same key, so
            // later reads find what was written.
            var file = Device.IO.Cache.GetFile(fileName.ToSafeFileName());
            if (file.Exists()) return await file.ReadAllBytesAsync();
            return null;
        }

        static async Task CacheWordList(string fileName, byte[] content)
        {
            await Device.IO.Cache.GetFile(fileName.ToSafeFileName()).WriteAllBytesAsync(content);
        }
    }
}
