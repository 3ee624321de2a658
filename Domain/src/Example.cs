/*
 * Base for content examples tied to a Word. Subclasses supply the body text, ID and share text,
 * and Link attaches the word that rendering and Contains use. RenderHtml either renders the body
 * directly or fills a template file with merge parameters. Escape and UnEscape let text travel
 * inside pipe-separated records.
 */
using Olive;
using System;
using System.Collections.Generic;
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

        public virtual string ShareTitle => ShareDescription;

        /// <summary>
        /// The html template of this kind of example; none renders the body as html.
        /// </summary>
        protected virtual string Template => null;

        public virtual bool HasNoise() => false;

        protected static KeyValuePair<string, string> Param(string key, string value) => new(key, value);

        protected virtual IEnumerable<KeyValuePair<string, string>> GetMergeParams()
        {
            yield return Param("ID", GetId());
            // Uses the first letter of the lower-cased type name, so Quote gives "q".
            yield return Param("Type", GetType().Name.ToLower().Substring(0, 1));
        }

        /// <summary>
        /// Replaces each "#Key#" placeholder of the template with its value.
        /// </summary>
        public virtual string RenderHtml() => Template.IsEmpty() ? GetBody().RenderHtml(Word)
            : GetMergeParams().Aggregate(WordTemplateExtension.GetFile(Template), (current, p) => current.Replace($"#{p.Key}#", p.Value));

        protected static string UnEscape(string text) => text.Replace("%\\PIPE%", "|").Trim('\'');

        /// <summary>
        /// Pipes become the %\PIPE% marker so a field can sit in a pipe-separated record. Single
        /// quotes at either end are also trimmed, and UnEscape reverses only the marker.
        /// </summary>
        protected static string Escape(string text) => text.Replace("|", "%\\PIPE%").Trim('\'');

        public virtual bool Contains(Word word)
        {
            var full = GetBody();
            // True when any form of the word appears as a whole word in the body.
            return word.GetAllForms().Any(x => full.ContainsWholeWord(x, true));
        }
    }
}
