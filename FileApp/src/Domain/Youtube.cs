/*
 * Represents a video example of a word: parsed from and written back to a pipe-separated line
 * holding subtitles, a video ID and a start-end range, and rendered by filling placeholders in an
 * HTML template.
 */
namespace Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Olive;
    using Zebble;

    class Youtube : Example
    {
        public int ID { get; set; }
        public SubtitleFragment[] Subtitle { get; set; }
        public string SourceLink => "https://www.youtube.com/watch?v=" + VideoId;
        public string VideoId { get; set; }
        public int Start { get; set; }
        public int End { get; set; }
        public string TitleName { get; set; } = "…";
        public override string ShareDescription => "Via SolveRio Vocabulary";
        public override string ShareUrl => SourceLink;
        public override string GetId() => ID.ToString();

        public string RenderHtml()
        {
            var result = "html/templates/youtube.html".GetFile();

            // Each parameter replaces every #Key# token in the template, so #Start# becomes the
            // start second.
            return GetMergeParams().Aggregate(result, (current, p) => current.Replace("#" + p.Key + "#", p.Value));
        }

        IEnumerable<KeyValuePair<string, string>> GetMergeParams()
        {
            yield return MergeParam("ID", GetId());
            // First letter of the lowercased type name, which gives y for this class.
            yield return MergeParam("Type", GetType().Name.ToLower().Substring(0, 1));
            yield return MergeParam("Title", TitleName.HtmlSafe());
            // VideoID carries the numeric ID while VideoId carries the string video ID; the
            // replace is case sensitive, so the two tokens stay distinct.
            yield return MergeParam("VideoID", ID.ToString());
            yield return MergeParam("SourceLink", SourceLink);
            yield return MergeParam("VideoId", VideoId);
            yield return MergeParam("Start", Start.ToString());
            yield return MergeParam("End", End.ToString());
        }

        internal static KeyValuePair<string, string> MergeParam(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }

        protected override string GetBody() => Subtitle.Select(v => v.Text).ToLinesString();

        public static Youtube FromText(string text, Word word)
        {
            var parts = text.Split('|');
            // The fifth field holds milliseconds as from-to; both are divided by 1000 with integer
            // division, so 2500-7960 becomes 2 and 7.
            var timeparts = parts[4].Split('-');
            return new Youtube
            {
                ID = parts[0].FastToInt(),
                TitleName = UnEscape(parts[1]),
                Subtitle = SubtitleFragment.ParseList(parts[2]),
                VideoId = parts[3],
                Start = timeparts[0].FastToInt() / 1000,
                End = timeparts[1].FastToInt() / 1000,
            }.Set(x => x.Link(word));
        }

        public string ToText()
        {
            // Seconds are multiplied back to milliseconds, so sub-second precision dropped at
            // parse is not restored.
            return $"{ID}|{Escape(TitleName)}|{SubtitleFragment.ToText(Subtitle)}|{VideoId}|{this.Start * 1000}-{this.End * 1000}";
        }
    }
}
