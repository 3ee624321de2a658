/*
 * Parses and writes subtitle lines of the form "from-to╣text" or "from╣text", and joins many of
 * them with '■' into one string that can sit inside a pipe-separated Youtube record. Render turns
 * the text into html against a word and can put that word's forms in bold.
 */
using Olive;
using System.Linq;

namespace Domain
{
    public class SubtitleFragment
    {
        public int From { get; set; }
        public int? To { get; set; }

        public string Text { get; set; }

        public static SubtitleFragment Parse(string text)
        {
            // Exactly one '╣' is required. Zero or several make the text invalid, which is logged
            // and returns null so that ParseList drops it.
            var hasTimes = text.OrEmpty().Split('╣');

            if (hasTimes.Length != 2)
            {
                Log.For<SubtitleFragment>().Error("Invalid subtitle fragment text: " + text);
                return null;
            }

            var durations = hasTimes[0].Split('-');

            // Example: "1200-3400╣Hello" gives From 1200, To 3400 and Text "Hello"; "1200╣Hello"
            // leaves To null.
            return new SubtitleFragment
            {
                From = durations.FirstOrDefault().FastToInt(),
                To = durations.ElementAtOrDefault(1).FastToIntOrNull(),
                Text = hasTimes[1]
            };
        }

        /// <summary>
        /// The text as html with unknown words linked; highLightWord puts the forms of the word in bold.
        /// </summary>
        public string Render(Word word, bool highLightWord = true)
        {
            var html = Text.RenderHtml(word);
            return highLightWord ? html.Transform(word.GetAllForms(), x => $"<b>{x}</b>") : html;
        }

        /// <summary>
        /// A null To adds nothing, giving "1200╣Hello". Pipes in the text become hyphens so the
        /// output cannot break the outer pipe-separated record, and parsing does not turn them
        /// back.
        /// </summary>
        public string ToText() => From.ToString() + (To.ToString()?.WithPrefix("-")) + "╣" + Text.Replace("|", "-");

        public static SubtitleFragment[] ParseList(string full) => full.OrEmpty().Split('■').Select(Parse).ExceptNull().ToArray();

        public static string ToText(SubtitleFragment[] items) => items.Select(x => x.ToText()).ToString("■");
    }
}
