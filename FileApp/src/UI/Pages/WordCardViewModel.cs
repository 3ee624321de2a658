/*
 * Pairs a word with a card object of any type; both fields stay publicly writable.
 */
using Domain;

namespace UI.Pages
{
    class WordCardViewModel
    {
        public Word Word;
        public object Card;

        public WordCardViewModel(Word word, object card)
        {
            Word = word;
            Card = card;
        }
    }
}
