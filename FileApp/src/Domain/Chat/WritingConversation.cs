/*
 * Runs a writing-feedback conversation. The backstory tells the AI to act as a tutor listing
 * errors at the user's level, and the greeting asks for a few lines on a random topic. Open sets
 * the shared JustStarted flag and clears the history, so the greeting is always added. The base
 * reply format with Mistakes and EnglishTip still applies.
 */
using System.Threading.Tasks;
using Olive;

namespace Domain.Chat
{
    class WritingConversation : AIConversation
    {
        /// <summary>
        /// One topic per line; BeginNewConversation splits and trims them, then picks one.
        /// </summary>
        const string Topics = @"If you could change one law in your country, what would it be?
Describe your favorite holiday and why you love it.
What technology has impacted your life lately?
Pick a TV character that has affected you, and explain how.
Pick a book you like, and explain it is important to you.
If you were an animal, what would you be and why?
Discuss an event that has shaped your character.
Discuss a favorite childhood memory.
If you could change one thing about yourself, what would it be and why?
Discuss a personal achievement you're proud of.
What's a skill you've recently learned or want to learn?
What is a challenging part of your day?
If you could go back in time, what advice would you give your younger self?
What do you think the world needs more of, and why?
What was a significant challenge you faced and how did you overcome it?
How have you changed in the last five years?
Discuss a societal issue that you are passionate about.
Describe a hobby that you enjoy and why it is important to you.
How have your goals changed over time?
If you could have any superpower, what would it be and why?
Discuss a unique tradition in your family.
If you could meet any historical figure, who would it be and why?
Describe a teacher who has had a significant impact on your life.
If you could invent something, what would it be and why?
Discuss a time when you had to make a difficult decision.
Describe a place you've visited that made a lasting impression on you.
Tell me about a valuable life lesson you have learned recently.";

        /// <summary>
        /// Replaces the base backstory entirely, so neither the word line nor AIRole appears; the
        /// user's level is inserted into the text.
        /// </summary>
        protected override string GetBackstory() => "\"(Act as Lexi, my private English tutor, helping me improve my English writing. List the error in my writing (grammar, vocabulary, etc) and how to improve it without completely changing what I write. Use a language I can understanding, considering my English is at " + UserSession.Current.LanguageLevel + " level.)";

        /// <summary>
        /// An invitation, a blank line, then the topic; Begin adds this as the first assistant
        /// message.
        /// </summary>
        protected override string BeginNewConversation() => "You write a few lines so I can give you feedback 🙂.\n\n" + Topics.ToLines().Trim().PickRandom();

        internal async Task Open()
        {
            JustStarted = true;
            ExchangedMessages.Clear();

            await Begin();
        }
    }
}
