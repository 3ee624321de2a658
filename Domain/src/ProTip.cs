/*
 * Turns a pipe-delimited text block into playable tips for one word sense, each with a title, a
 * shortened description and an example. Tips whose titles mention key usage themes are sorted
 * first.
 */
using Newtonsoft.Json;
using Olive;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class ProTip : IPlayableContent
    {
        public WordSense Sense;

        public Word Word => Sense?.Word;
        public string Title, Description;
        public string Example;

        static readonly string[] Important = "metaphor|literary|emotion|child|context|slang|formal|casual|negative|positive|figurative".Split('|');
        public string ImageUrl(bool blurred)
        {
            if (Example.IsEmpty()) return null;
            return SolveRio.UrlDiscovery.GetTipImageUrl(Example, blurred);
        }

        /// <summary>
        /// Only lines with exactly three parts (title|description|example) are kept. Any title
        /// containing "collocation", in any case, is removed after sorting.
        /// </summary>
        public static List<ProTip> ParseAll(string tips, WordSense sense)
        {
            return tips.OrEmpty().ToLines().Trim()
                .Select(x => x.Split('|'))
                .Where(x => x.Length == 3)
                .Select(x => new ProTip(sense, x))
                .OrderByDescending(x => x.Title.ContainsAny(Important, false))
                .Except(x => x.Title.Contains("collocation", false))
                .ToList();
        }

        public ProTip(WordSense sense)
        {
            Sense = sense;
        }

        public ProTip(WordSense sense, string[] parts) : this(sense)
        {
            Title = parts[0];
            Example = parts[2];
            // Analysis.Shorten receives sense.Word, so a null sense throws here.
            Description = Analysis.Shorten(parts[1], sense.Word);
        }

        public string GetAudioText() => Description + Example.WithPrefix(". For example, ");

        public bool IsCollocation() => Title.Contains("Collocation");
        public override string ToString() => Title + ": " + Description;
        /// <summary>
        /// Collocation tips compare by Example and all others by Description. This IsCollocation
        /// check is case-sensitive, unlike the filter in ParseAll.
        /// </summary>
        public override bool Equals(object obj) => IsCollocation() ? Example == (obj as ProTip)?.Example : Description == (obj as ProTip)?.Description;
        public override int GetHashCode() => Description?.GetHashCode() ?? -1;
    }
}
