/*
 * Base for shareable usage examples that Link attaches to a Word. Subclasses supply the body text,
 * and Contains checks it for any form of the linked word as a whole word.
 */
using System;
using System.Linq;
using static Olive.OliveExtensions;

namespace Domain
{
    abstract class Example
    {
        protected Word Word;

        public abstract string ShareDescription { get; }
        protected abstract string GetBody();

        /// <summary>Gets a unique identifier for this example based on the words or IDs of this example.</summary>
        public abstract string GetId();

        public virtual string ShareUrl => "https://vocab-app.example";

        public void Link(Word word) { Word = word; }

        /// <summary>
        /// Reverses Escape by turning the marker token back into a pipe. Surrounding single quotes
        /// are trimmed in both directions.
        /// </summary>
        protected static string UnEscape(string text) => text.Replace("%\\PIPE%", "|").Trim('\'');

        protected static string Escape(string text) => text.Replace("|", "%\\PIPE%").Trim('\'');

        public virtual bool Contains(Word word)
        {
            var full = GetBody();
            return word.GetAllForms().Any(x => full.ContainsWholeWord(x));
        }
    }
}
