/*
 * Represents a song used as a word example, with its lyrics held as subtitle fragments. It
 * supplies share text and an HTML body, and adds song fields to the base merge parameters that
 * fill the musix.html template.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class Song : Example
    {
        public System.Guid? ID { get; set; }

        /// <summary>
        /// Unset text fields default to "...", so share text shows placeholders instead of empty
        /// parts.
        /// </summary>
        public string Artist { get; set; } = "...";
        public string Genre { get; set; } = "...";
        public string Album { get; set; } = "...";
        public string Name { get; set; } = "...";
        public SubtitleFragment[] Subtitle { get; set; }

        public override string ShareDescription => Name + " by " + Artist;
        /// <summary>
        /// Each part is cut with Summarize(20), so a long album name cannot dominate the title.
        /// </summary>
        public override string ShareTitle => Artist.Summarize(20) + " // " + Name.Summarize(20) + " (" + Album.Summarize(20) + ")";

        protected override string Template => "html/templates/musix.html";

        public override string GetId() => ID.ToString();

        protected override string GetBody() => Subtitle.Select(v => v.Text).ToLinesString();

        protected override IEnumerable<KeyValuePair<string, string>> GetMergeParams()
        {
            // Base parameters come first, then the song-specific ones are appended.
            foreach (var x in base.GetMergeParams()) yield return x;

            // A trailing "[Live]" is removed from the name before it is trimmed and escaped.
            yield return Param("Title", Name.OrEmpty().TrimEnd("[Live]").Trim().HtmlSafe(35));
            yield return Param("Artist", Artist.HtmlSafe(30));
            yield return Param("ArtistKey", Artist.ToNameUrlKey());
            // Each fragment is rendered against the example's Word.
            yield return Param("Subtitle", Subtitle.Select(x => x.Render(Word)).ToLinesString());
            yield return Param("ID", ID.ToString());
        }
    }
}
