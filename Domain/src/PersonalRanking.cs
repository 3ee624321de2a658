/*
 * Builds the user's favoured-word list from the professions they like. It joins the liked
 * profession IDs into a rank-calculator URL and reads the comma-separated word IDs from a per-user
 * cache file, or downloads them on a cache miss. The parsed IDs go to Words.UpdatedFavoured, and
 * only after that does Update rebuild the word structures. LoadQuotes loads details for liked
 * people and pools their quote examples by key.
 */
using Olive;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SolveRio;

namespace Domain
{
    public static class PersonalRanking
    {
        /// <summary>
        /// UpdateFavouredStatus is awaited before Words.InitializeStructures, so the rebuild always
        /// runs after any Words.UpdatedFavoured call.
        /// </summary>
        public static async Task Update()
        {
            await UpdateFavouredStatus();
            Words.InitializeStructures();
        }

        public static async Task LoadQuotes()
        {
            // People subjects whose details are already loaded come first.
            var subjects = Personalization.GetLikedSubjects(CategoryType.People).OrderByDescending(x => x.HasDetails).ToArray();

            foreach (var i in subjects)
                await i.LoadDetails();

            // Merges every provider dictionary by key, flattens and dedupes the values, shuffles
            // them with a random sort key, and keeps at most 10 per key.
            subjects.Select(x => x.Details?.QuoteExamples).ExceptNull()
                  .Select(x => x.GetProvider())
                  .SelectMany(dict => dict)
                  .ToLookup(pair => pair.Key, pair => pair.Value)
                  .ToDictionary(
                       group => group.Key,
                       group => group.SelectMany(v => v).Distinct().OrderBy(x => new Random().Next()).Take(10).ToArray());
        }

        static async Task UpdateFavouredStatus()
        {
            var subjects = Personalization.GetLikedSubjects(CategoryType.Profession).Select(x => x.Id).ToArray();

            var list = Array.Empty<int>();

            if (subjects.HasAny())
                list = await GetWordsFor(subjects);

            // With no liked professions an empty array is passed on. Null only comes from a failed
            // download, and in that case the favoured update is skipped.
            if (list != null) Words.UpdatedFavoured(list);
        }

        static async Task<int[]> GetWordsFor(int[] likedSubjects)
        {
            // IDs are joined with '-', so [3, 7] becomes "3-7". The resulting URL also serves as
            // the cache file name.
            var url = UrlDiscovery.GetRankCalculatorUrl(string.Join("-", likedSubjects));
            var data = GetFromCache(url);
            if (data.None())
            {
                try
                {
                    data = await UserSession.Download(url.AsUri());
                    if (data.HasAny())
                    {
                        // The cache write runs on a new thread and is not awaited, so the words
                        // are returned without waiting for it.
                        UserSession.RunOnNewThread(() => CacheWordList(url, data));
                    }
                }
                catch { return null; }
            }

            // The text "5,5,9" yields [5, 9]. Entries that parse to 0 are dropped. Null data gives
            // an empty array.
            return Encoding.UTF8.GetString(data ?? Array.Empty<byte>())
                .Split(',')
                .Select(x => x.FastToInt())
                .Distinct()
                .Except(x => x == 0)
                .ToArray();
        }

        static byte[] GetFromCache(string fileName)
        {
            var file = UserSession.Cache.GetFile(fileName.ToSafeFileName('-'));
            if (file.Exists()) return file.ReadAllBytes();
            return null;
        }

        static Task CacheWordList(string fileName, byte[] content)
        {
            return UserSession.Cache.GetFile(fileName.ToSafeFileName('-')).WriteAllBytesAsync(content);
        }
    }
}
