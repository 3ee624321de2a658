/*
 * A YouTube clip example holding an ID, a title, a video ID, start and end times in seconds, and
 * parsed subtitle fragments, read from and written to a five-field pipe-separated record. Its html
 * comes from a fixed template file whose #Key# placeholders are filled from its own
 * GetMergeParams. Its body for Contains is the subtitle text, one fragment per line.
 */
using Olive;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public partial class Youtube : Example
    {
        public int ID { get; set; }

        public SubtitleFragment[] Subtitle { get; set; }

        public string TitleName { get; set; } = "…";

        public string SourceLink => "https://www.youtube.com/watch?v=" + VideoId;

        public string VideoId { get; set; }

        public int Start { get; set; }
        public int End { get; set; }

        #region Functional Properties

        public override string ShareDescription => "Via SolveRio Vocabulary";

        public override string ShareUrl => SourceLink;

        #endregion

        public override string GetId() => ID.ToString();

        /// <summary>
        /// Uses its own merge list rather than the base Template path, and the placeholder
        /// replacement is case-sensitive.
        /// </summary>
        public override string RenderHtml()
        {
            string template = "html/templates/youtube.html".GetFile();

            return GetMergeParams().Aggregate(template,
                 (current, p) => current.Replace($"#{p.Key}#", p.Value));
        }

        // A yield function was used to make the method deferred. Hence exceptions are deferred.
        IEnumerable<KeyValuePair<string, string>> GetMergeParams()
        {
            yield return KeyValue(nameof(ID), GetId());
            yield return KeyValue("Type", GetType().Name.ToLower().Substring(0, 1));
            yield return KeyValue("Title", TitleName.HtmlSafe(int.MaxValue));
            // #VideoID# receives the numeric ID, while #VideoId# receives the YouTube video id;
            // the two placeholders differ only by case.
            yield return KeyValue("VideoID", ID.ToString());
            yield return KeyValue("SourceLink", SourceLink);
            yield return KeyValue("VideoId", VideoId);
            yield return KeyValue("Start", Start.ToString());
            yield return KeyValue("End", End.ToString());
        }

        protected override string GetBody() => Subtitle.Select(v => v.Text).ToLinesString();

        /// <summary>
        /// Expects ID|Title|Subtitles|VideoId|startMs-endMs; fewer fields, or a range without a
        /// hyphen, makes it throw. Times are kept in whole seconds: "15500-42000" gives Start 15
        /// and End 42.
        /// </summary>
        public static Youtube FromText(string text, Word word)
        {
            var items = text.Split('|');

            var duration = items[4].Split('-');

            return new Youtube
            {
                ID = items[0].FastToInt(),
                TitleName = UnEscape(items[1]),
                Subtitle = SubtitleFragment.ParseList(items[2]),
                VideoId = items[3],
                Start = duration[0].FastToInt() / 1000,
                End = duration[1].FastToInt() / 1000,
            }.Set(x => x.Link(word));
        }

        /// <summary>
        /// Writes the times back in milliseconds, so 15 becomes 15000 and the sub-second part of
        /// the parsed value is lost. The title is escaped, and SubtitleFragment turns pipes in the
        /// subtitle text into hyphens.
        /// </summary>
        public string ToText() => $"{ID}|{Escape(TitleName)}|{SubtitleFragment.ToText(Subtitle)}|{VideoId}|{Start * 1000}-{End * 1000}";

        internal static KeyValuePair<string, string> KeyValue(string key, string value) => new KeyValuePair<string, string>(key, value);
    }
}
