/*
 * Represents a quote example tied to a word, read from a pipe-separated line of ID, author ID,
 * author, title and text, and exposing a prompt, an image URL and spoken text derived from it.
 */
namespace Domain
{
    using System;
    using Olive;
    using Zebble;

    class Quote : Example
    {
        public string Text { get; set; } = "…";
        public string Author { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public int ID { get; set; }
        public int AuthorID { get; set; }

        public string GetExplainCommand()
        {
            // A single reserved author value gets a bare explain prompt; any other author is named
            // in the question before the text.
            if (Author == "Lexi") return "Explain this:\n\n" + Text;
            return "What is the meaning of this quote by " + Author + ":\n\n" + Text;
        }

        public static Quote FromText(string text, Word word)
        {
            // Expects at least five fields; parts[2] to parts[4] are unescaped, and Link attaches
            // the word before the quote is returned.
            var parts = text.Split('|');

            return new Quote
            {
                ID = parts[0].FastToInt(),
                AuthorID = parts[1].FastToInt(),
                Author = UnEscape(parts[2]), Title = UnEscape(parts[3]),
                Text = UnEscape(parts[4])
            }.Set(x => x.Link(word));
        }

        public string ToText()
        {
            return $"{ID}|{AuthorID}|{Author}|{Title}|{Text}";
        }

        public string GetImage() => SolveRio.UrlDiscovery.GetAuthorImageUrl(Author.ToNameUrlKey());
        public override string GetId() => ID.ToString();
        public override string ShareDescription => null;
        public override string ShareUrl => null;
        public override string ToString() => $"{Author} - {Title} : {Text} ({ID})";
        protected override string GetBody() => GetPronounceText();
         public string GetPronounceText() => Text.RemoveHtmlTags();
    }
}
