/*
 * Runs a role-play conversation built from a Challenge. The AI takes the challenge's name, the
 * backstory states the task, the challenge's starter is the first message and the voice follows
 * the person and the user's accent.
 */
using Olive;
using System.Threading.Tasks;

namespace Domain.Chat
{
    class ChallengeConversation : AIConversation
    {
        static readonly AnalyticsScope ChatBotScope;

        Scenarios.Challenge Challenge;

        Scenarios.Person Person => Challenge.Person;

        /// <summary>
        /// Sets JustStarted and clears the history before Begin, so the starter is always the first
        /// message.
        /// </summary>
        internal async Task Open(Scenarios.Challenge challenge)
        {
            JustStarted = true;

            Challenge = challenge;

            ExchangedMessages.Clear();
            await Begin();
        }

        protected override string AIName => Challenge.Name;

        protected override string GetBackstory()
        {
            // Quotes are removed from the challenge text because this text wraps it in quotes.
            var result = $"The USER is learnign English, and is given the following roleplay practice communication task:\n" +
                $"\"{Person.Statement()}. {Challenge.Backstory.Remove("\"")} {Challenge.Do.Remove("\"")}\"\n\n";

            result += $"The following is a fictional conversation between the USER and {AIName}";

            return result;
        }

        protected override string BeginNewConversation() => Challenge.Starter;

        /// <summary>
        /// For accent "gb" the person's GbVoice is used, otherwise UsaVoice. When that is empty,
        /// gender "f" picks the first voice name and any other value the second.
        /// </summary>
        public override string Voice => UserSession.Current.GetAccent() == "gb"
            ? Person.GbVoice.Or(Person.Gender == "f" ? "en-GB-Standard-A" : "en-GB-Standard-B")
            : Person.UsaVoice.Or(Person.Gender == "f" ? "en-US-Standard-C" : "en-US-Standard-A");
    }
}
