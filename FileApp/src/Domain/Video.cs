/*
 * Represents a video clip used as a word example. Media and poster URLs are built from ID. The
 * share title is a cleaned copy of TitleName, and the subtitles supply the body. Base merge
 * parameters are extended for the video.html template.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class Video : Example
    {
        public int ID { get; set; }
        public   int FavourId { get; set; }
        public SubtitleFragment[] Subtitle { get; set; }

        public virtual string VideoPath => $"https://media.example/mp4/{ID}.mp4";
        /// <summary>
        /// An ID of 0 shows a local placeholder image; VideoPath has no such case.
        /// </summary>
        public string PreviewPath => ID == 0 ? "Images/Icons/Video-notfound.png" : $"https://media.example/poster/{ID}.jpg";
        public string TitleName { get; set; } = "...";

        public override string ShareDescription => Subtitle.Select(x => x.Text).ToLinesString();
        /// <summary>
        /// Strips HTML tags, drops apostrophes, turns underscores into colons and cuts the result
        /// to 48; for example, "Show_Part 2" becomes "Show:Part 2".
        /// </summary>
        public override string ShareTitle => TitleName.OrEmpty().RemoveHtmlTags().Remove("'").Replace("_", ":").Summarize(48);

        protected override string Template => "html/templates/video.html";

        public override  string GetId() => ID.ToString();

        protected override string GetBody() => Subtitle.Select(v => v.Text).ToLinesString();

        protected override IEnumerable<KeyValuePair<string, string>> GetMergeParams()
        {
            foreach (var x in base.GetMergeParams()) yield return x;

            yield return Param("Title", ShareTitle.HtmlSafe());
            yield return Param("PreviewPath", PreviewPath);
            // Renders fragments without highlighting the word.
            yield return Param("Subtitle", Subtitle.Select(v => v.Render(Word, highLightWord: false)).ToLinesString());
            yield return Param("VideoPath", VideoPath);
            yield return Param("VideoID", ID.ToString());
            yield return Param("Url", VideoPath);
        }

        /// <summary>
        /// A null Subtitle gives false instead of throwing.
        /// </summary>
        public override bool HasNoise() => Subtitle?.Any(v => v.Text.HasNoise()) == true;
    }
}
