/*
 * Holds alternative words and yields a random one each time it is turned into text, with helpers
 * for optional use and for choosing the indefinite article.
 */
using Olive;
using System;
using System.Collections.Immutable;
using System.Linq;

namespace Domain
{
    class DynamicWord
    {
        static Random Random = new((int)LocalTime.Now.Ticks);
        readonly string[] Options;

        public DynamicWord(params string[] options) => Options = options;

        public override string ToString() => Options.PickRandom();

        public string Sometimes()
        {
            // About half the time this gives nothing; otherwise it gives the word plus a trailing
            // space.
            if (!Random.NextBoolean()) return "";
            return ToString() + " ";
        }

        public string PreNoun()
        {
            var word = ToString();
            // "apple" gives "an apple"; "useful" becomes null, so its first letter is never
            // checked and it gets "a".
            if ("aeoiu".Contains(word.Unless("useful").OrEmpty().FirstOrDefault())) return "an " + word;
            return "a " + word;
        }
    }
}
