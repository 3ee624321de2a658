/*
 * A quote attributed to a fixed author whose ID is the absolute value of the quote text's hash
 * code.
 */
using Olive;
using System;

namespace Domain
{
    class LexiQuote : Quote
    {
        public LexiQuote(Word word, string title, string quote)
        {
            Author = "Lexi";
            Text = quote;
            Title = title;
            ID = Math.Abs(quote.GetHashCode());
            Link(word);
        }
    }
}
