/*
 * A quote with a fixed author; its ID comes from the absolute hash of its text, and its explain
 * prompt asks only to explain the text.
 */
using System;

namespace Domain
{
    public class LexiQuote : Quote
    {
        public LexiQuote(Word word, string title, string quote)
        {
            Author = "Lexi";
            Text = quote;
            Title = title;
            ID = Math.Abs(quote.GetHashCode());
            Link(word);
        }

        public override string GetExplainCommand() => "Explain this:\n\n" + Text;
    }
}
