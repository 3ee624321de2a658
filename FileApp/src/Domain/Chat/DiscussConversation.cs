/*
 * A word conversation that clears the history and sets Word before Begin, so the backstory names
 * the word. It leaves the shared JustStarted flag as it finds it.
 */
using System.Threading.Tasks;

namespace Domain.Chat
{
    class DiscussConversation : AIConversation
    {
        internal async Task Open(Word word)
        {
            ExchangedMessages.Clear();
            Word = word;

            await Begin();
        }
    }
}
