/*
 * A word list for a video. Serialized holds the raw Words text, one "milliseconds|word|sentence"
 * entry per line. Its Items are parsed on first use, with unparsable lines dropped and the rest
 * ordered by descending word rank. The constructor passes those words to WordList and copies the
 * items, rate and genres, using an empty array when genres are missing.
 */
using System.Linq;

namespace Domain
{
    public class VideoWords : WordList
    {
        public Item[] Items { get; private set; }
        public string[] Genres;
        public string Rate;

        /// <summary>
        /// GetWords reads Items, so the parsed array is built once and shared by the base words and
        /// Items.
        /// </summary>
        public VideoWords(Serialized serialized) : base(serialized.Title, serialized.GetWords(), serialized.Poster)
        {
            Items = serialized.Items;
            Genres = serialized.Genres ?? new string[0];
            Rate = serialized.Rate;
        }

        public class Item
        {
            public Word Word;
            public int StartMillisecond;
            /// <summary>
            /// Adds the offset to today's date and formats only the time; 75000 ms gives
            /// "00:01:15".
            /// </summary>
            public string Time => (LocalTime.Today + StartMillisecond.Milliseconds()).ToString("HH:mm:ss");
            public string Sentence;

            /// <summary>
            /// Returns null for a blank line, a field count other than three, a non-integer time, a
            /// word not found in any form, or any exception. A sentence that contains "|" therefore
            /// drops the line. "1500|ran|She ran home" yields an item at 1500 ms.
            /// </summary>
            public static Item Parse(string line)
            {
                if (line.LacksValue()) return null;

                try
                {
                    var parts = line.Split('|');
                    if (parts.Length != 3) return null;
                    var millisec = parts[0].TryParseAs<int>();
                    if (millisec is null) return null;
                    var word = Domain.Words.FindByAnyForm(parts[1]);
                    if (word is null) return null;
                    return new Item { StartMillisecond = millisec.Value, Word = word, Sentence = parts[2] };
                }
                catch
                {
                    return null;
                }
            }
        }

        public class Serialized
        {
            public string Title;
            public string Poster;

            public string Words;

            private Item[] items;
            /// <summary>
            /// Cached after first access, so later changes to Words are not reflected.
            /// </summary>
            public Item[] Items => items ??= Words.OrEmpty().ToLines().Select(Item.Parse).ExceptNull().OrderByDescending(v => v.Word.Rank).ToArray();

            public Word[] GetWords() => Items.Select(v => v.Word).ToArray();

            public string Rate;
            public string[] Genres;
        }
    }
}
