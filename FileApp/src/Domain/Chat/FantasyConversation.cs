/*
 * Runs a conversation with a chosen figure whose name and role come from a Subject. An optional
 * quote is seeded into the history, and an optional word adds the learning line. User messages are
 * recorded in analytics, and audio is turned off.
 */
using Olive;
using System;
using System.Threading.Tasks;

namespace Domain.Chat
{
    class FantasyConversation : AIConversation
    {
        static readonly AnalyticsScope ChatBotScope;

        Subject Person;
        Quote Quote;

        /// <summary>
        /// Clears the history, then seeds the quote as a user/assistant pair so the model treats it
        /// as already acknowledged. Begin runs last.
        /// </summary>
        internal async Task Open(Subject person, Quote quote, Word word)
        {
            JustStarted = true;
            Person = person;
            Quote = quote;
            Word = word;

            ExchangedMessages.Clear();
            if (quote != null)
            {
                base.Add(User, "You once said: " + quote.Text);
                base.Add(Lexi, "Yes.");
            }

            await Begin();
        }

        protected override string AIName => Person.Name;

        protected override string AIRole => Person.Info;

        /// <summary>
        /// Matches the user role case-insensitively, and only user messages are recorded.
        /// </summary>
        public override void Add(string by, string message)
        {
            base.Add(by, message);
            if (by != null && by.Equals(User, StringComparison.OrdinalIgnoreCase))
            {
                Analytics.Record(ChatBotScope, "FntsyMsg", new { Person = Person?.Name });
            }
        }

        /// <summary>
        /// Adds the greeting directly, so it enters the history without raising LexiSaid. With a
        /// quote or word it returns an empty string, which AiSaid ignores. Otherwise it returns a
        /// random question, which Begin stores and raises.
        /// </summary>
        protected override string BeginNewConversation()
        {
            Add(Lexi, base.BeginNewConversation());

            if (Quote != null || Word != null) return string.Empty;

            return new[] { "What is on your mind? 🙂", "Ask me anything you like. 🙂", "What shall we talk about today? 🙂",
                        "What would you like to talk to me about? 🙂", "How is your day going so far? 🙂",
                        "What have you been up to lately? 🙂", "What is the best thing that happened to you today? 🙂",
                        "How are things going with your work or study?",  "What do you think I should have done in my life?"
                        }.PickRandom();
        }

        public override bool SupportsAudio => false;

        /// <summary>
        /// Appends tone rules to the base level sentence.
        /// </summary>
        protected override string DescribeResponse() => base.DescribeResponse() + " It should be personally meaningful, thoughtful, engaging and encouraging. For example don't say 'is there anything else you need?'.";
    }
}
