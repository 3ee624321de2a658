using Olive;
using System;
using System.Linq;

namespace Domain
{
    public abstract class Example
    {
        protected Word Word;

        public abstract string ShareDescription { get; }
        protected abstract string GetBody();
        public abstract string GetId();
        public virtual string ShareUrl => "https://www.vocab-app.example/";

        public void Link(Word word) => Word = word;

        /// <summary>
        /// Pipes are escaped because "|" separates fields in the text forms; surrounding single
        /// quotes are stripped.
        /// </summary>
        protected static string UnEscape(string text) => text.Replace("%\\PIPE%", "|").Trim('\'');

        protected static string Escape(string text) => text.Replace("|", "%\\PIPE%").Trim('\'');

        public virtual bool Contains(Word word)
        {
            var full = GetBody();
            // Matches if any form of the word appears as a whole word in the body.
            return word.GetAllForms().Any(x => full.ContainsWholeWord(x, true));
        }
    }
}
