/*
 * Asks about the difference between the word and a compared term, taken as the first '|'-separated
 * part of a random comparison entry. Example: entry "a|b" gives 'a'. With no entries, OrEmpty and
 * Split give an empty part and null is returned.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class SynonymOpener : Opener
    {
        public override string GetExample(Word word)
        {
            var examples = WordContent.LoadedOrEmpty(word).Comparisons.PickRandom().OrEmpty().Split('|');

            var example = examples.FirstOrDefault();

            if (example.IsEmpty()) return null;

            return new[] { $"Do you know the difference between '{example}' and '{word}'?", $"What is the difference between '{example}' and '{word}'?" }.PickRandom();
        }
    }
}
