/*
 * Asks the learner for an example of the word tied to a random person from the user's liked People
 * subjects, with periods removed from the name. It returns null when there is no such person, so
 * WordConversation tries another opener.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class CelebrityOpener : Opener
    {
        public override string GetExample(Word word)
        {
            var person = UserSession.Current.Subjects.Liked(CategoryType.People).Select(x => x.Name.Remove(".")).PickRandom();
            if (person.IsEmpty()) return null;

            return new[] { "Would you like", "Can you think of", "How about" }.PickRandom() + $" an example for '{word}' from " + person + "?";
        }
    }
}
