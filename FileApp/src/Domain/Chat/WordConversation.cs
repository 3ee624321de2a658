/*
 * Runs word practice. Open loads the word's content, records the word in a short recent list and
 * runs Begin. It then posts an example from a random opener, followed by that opener's outro.
 * DescribeResponse later uses the recent list so replies may reuse an earlier word.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Olive;

namespace Domain.Chat
{
    class WordConversation : AIConversation
    {
        [JsonIgnore]
        protected readonly List<Word> Recent = new();

        static readonly Opener[] Openers = { new SynonymOpener(), new CelebrityOpener(), new CollocationOpener(), new TVOpener(), new ExplainApplicationOpener(), new FactOpener(), new GiveMeExampleOpener(), new WiseOpener() };

        internal async Task Open(Word word)
        {
            // Content must be loaded before the openers read WordContent.
            await word.Content();
            ExchangedMessages.Clear();

            // Removing first moves a repeated word to the end instead of adding it twice. Trimming
            // before Add caps the list at six: with six stored, a new word drops the oldest and
            // becomes the sixth.
            Recent.Remove(word);
            if (Recent.Count > 5) Recent.RemoveAt(0);
            Recent.Add(word);

            Word = word;
            await Begin();

            Opener opener;
            string example;

            // Retries until an opener yields non-empty text. ExplainApplicationOpener and
            // GiveMeExampleOpener always do, so the loop ends.
            do
            {
                opener = Openers.PickRandom();

                // A random intro, followed by a newline, goes in front of the example.
                example = opener.GetExample(word).WithPrefix(opener.GetIntros().PickRandom().WithSuffix("\n"));
            } while (example.IsEmpty());

            AiSaid(example);

            // Uses the outro of the opener that produced the example.
            var outro = opener.GetOutros().PickRandom();
            AiSaid(outro.WithPrefix("\n"));
        }

        protected override string DescribeResponse()
        {
            // When no recent word other than the current one exists, nothing is added to the base
            // sentence.
            if (Recent.Except(Word).None()) return base.DescribeResponse();

            var recent = $" Try to include \"{Recent.Except(Word).PickRandom()}\" in your example sentences made for \"{Word}\", but only where meaningful.";

            return base.DescribeResponse() + recent;
        }

        protected override string BeginNewConversation() => base.BeginNewConversation() + new[] {
                "Let's get right started.\n",
                "I hope you are having a nice day.\n",
            }.PickRandom();
    }
}
