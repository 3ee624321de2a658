/*
 * Wraps a word for a shared image card and works out its phonetic text again on each read.
 */
using Domain;

namespace UI.Modules
{
    public class WordImageCard
    {
        public WordImageCard(Word word) => Word = word;

        public Word Word { get; set; }
        public string PhoneticText { get => Word.Phonetic(); }
    }
}
