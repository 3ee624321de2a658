/*
 * An example that holds a quote's ID, author, title and text and can be converted to and from a
 * five-field pipe-separated record. Its body for searching and rendering is the text with html
 * tags removed.
 */
using Olive;
using System;
using SolveRio;

namespace Domain
{
    public class Quote : Example
    {
        public int ID { get; set; }

        public int AuthorID { get; set; }

        public string Text { get; set; } = "…";

        public string Author { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public override string ShareDescription => Author + " : " + Text;

        public virtual string GetExplainCommand()
        {
            return "What is the meaning of this quote by " + Author + ":" + "\n\n" + Text;
        }

        /// <summary>
        /// Expects at least five fields, ID|AuthorID|Author|Title|Text, and throws with fewer; the
        /// last three are unescaped. Example: "7|3|Some Author|T|Hi" gives ID 7, AuthorID 3 and
        /// Text "Hi", then links the word.
        /// </summary>
        public static Quote FromText(string text, Word word)
        {
            var items = text.Split('|');
            return new Quote { ID = items[0].FastToInt(), AuthorID = items[1].FastToInt(), Author = UnEscape(items[2]), Title = UnEscape(items[3]), Text = UnEscape(items[4]) }
            .Set(x => x.Link(word));
        }

        public string ToText() => $"{ID}|{AuthorID}|{Author}|{Title}|{Text}";

        /// <summary>
        /// The author's name becomes a URL key, so "Some Author" looks up "some-author".
        /// </summary>
        public string GetImage() => UrlDiscovery.GetAuthorImageUrl(Author.ToNameUrlKey());

        public override string GetId() => ID.ToString();

        public override string ToString() => $"{Author} - {Title} : {Text} ({ID})";

        #region ForPronouncmenets
        protected override string GetBody() => GetPronounceText();

        public string GetPronounceText() => Text.RemoveHtmlTags();
        #endregion
    }
}
