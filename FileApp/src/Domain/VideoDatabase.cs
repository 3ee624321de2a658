/*
 * Queries a video service for search results and for word lists of films or episodes. It also
 * keeps a per-mode list of recently chosen items as JSON in a local file. AddToRecent puts the
 * chosen item first and drops older entries with the same Id. GetRecent returns an empty array for
 * a missing, blank, unreadable or invalid file. VideoSearchItem reads Seasons as comma-separated
 * "season:episodeCount" pairs.
 */
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class VideoDatabase
    {
        const string BaseUrl = "https://watch.videos.example";

        /// <summary>
        /// The keyword is URL-encoded, and the mode name is lowercased for the path.
        /// </summary>
        internal static Task<VideoSearchItem[]> Search(string keyword, VideoTypes mode)
            => BaseApi.Get<VideoSearchItem[]>(BaseUrl + "/search/" + mode.ToString().ToLower() + "?keywords=" + keyword.UrlEncode());

        public static Task<WordList> GetWords(VideoSearchItem item)
            => GetWords($"{BaseUrl}/annotated/movie/{item.Id}");

        public static Task<WordList> GetEpisode(int seriesId, int season, int episode)
            => GetWords($"{BaseUrl}/annotated/episode/{seriesId}/{season}/{episode}");

        static async Task<WordList> GetWords(string url)
        {
            var serialized = await BaseApi.Get<VideoWords.Serialized>(url: url);

            // A null reply becomes a list carrying a retry message instead of null.
            if (serialized == null) return new WordList("Failed. Try Again.", null);

            return new VideoWords(serialized);
        }

        public static void AddToRecent(VideoTypes mode, VideoSearchItem item)
        {
            var recent = GetRecent(mode)
                .Except(v => v.Id == item.Id)
                .ToList();

            // The newest item goes first; no size cap is applied here.
            recent.Insert(0, item);

            var text = JsonConvert.SerializeObject(recent);
            Recent(mode).WriteAllText(text);
        }

        /// <summary>
        /// The file name uses the mode name as written, unlike Search, which lowercases it.
        /// </summary>
        static System.IO.FileInfo Recent(VideoTypes mode) => Device.IO.File("watch/recent/" + mode.ToString() + "-v2.txt");

        /// <summary>
        /// One shared zero-length array is returned for every empty or failed read.
        /// </summary>
        static VideoSearchItem[] Empty = new VideoSearchItem[0];

        internal static VideoSearchItem[] GetRecent(VideoTypes mode)
        {
            var fi = Recent(mode);

            try
            {
                if (!fi.Exists()) return Empty;

                var text = fi.ReadAllText().TrimOrEmpty();
                if (text.LacksValue()) return Empty;

                return JsonConvert.DeserializeObject<VideoSearchItem[]>(text) ?? Empty;
            }
            catch { return Empty; }
        }
    }

    public class VideoSearchItem
    {
        public string Title;
        public string Seasons;
        public int Year, Id;

        public override string ToString() => Title;

        public int[] GetSeasons()
        {
            // For example, "1:10, 2:8" gives seasons 1 and 2.
            return Seasons.OrEmpty().Split(',').Trim().Select(v => v.TrimAfter(":")).Select(x => x.ToInt()).ToArray();
        }

        public int[] GetEpisodes(int season)
        {
            // The colon in the prefix keeps season 1 from matching an entry such as "10:12".
            var value = Seasons.OrEmpty().Split(',')
               .Trim().FirstOrDefault(v => v.StartsWith(season + ":"));

            // An unknown season yields no episodes.
            if (value.LacksValue()) return new int[0];

            var num = value.TrimBefore(":").ToInt();

            // For example, "2:8" gives episodes 1 through 8; a count of 0 gives none, and a
            // negative count throws.
            return Enumerable.Range(1, num).ToArray();
        }
    }
}
