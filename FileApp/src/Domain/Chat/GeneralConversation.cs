/*
 * Runs a free conversation. Open sets the shared JustStarted flag and clears the history, so Begin
 * adds the greeting followed by an open question.
 */
using System;
using System.Threading.Tasks;

namespace Domain.Chat
{
    class GeneralConversation : AIConversation
    {
        protected override string BeginNewConversation() => base.BeginNewConversation() + "Let's get started. What's on your mind?";

        internal async Task Open()
        {
            JustStarted = true;
            ExchangedMessages.Clear();

            await Begin();
        }
    }
}
