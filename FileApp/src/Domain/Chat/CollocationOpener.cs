/*
 * Shows up to five collocations of the word as a bulleted list under a random heading, then asks
 * about the meaning. It returns null when there are none, so WordConversation picks another
 * opener.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class CollocationOpener : Opener
    {
        public override string GetExample(Word word)
        {
            var examples = WordContent.LoadedOrEmpty(word).Collocations.Trim().Take(5).ToArray();

            if (examples.None()) return null;

            return new[] { word.Text.ToProperCase() + " usually appears as: ", $"You will often see {word} in: " }.PickRandom() + "\n" + examples.Select(x => "• " + x).ToLinesString();
        }

        public override string[] GetOutros() => new[] { "Do you know what it means?", "Do you remember its meaning?", "Can you think of another?" };
    }
}
