/*
 * Offers a random stored fact about the word with an optional intro line, then asks for the
 * learner's view.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class FactOpener : Opener
    {
        /// <summary>
        /// The empty entry lets some facts appear with no intro.
        /// </summary>
        public override string[] GetIntros() => new[] { "Interesting fact:", "It has been said:", "Let me give you a fact:", "Here is a real example:", "" };

        public override string[] GetOutros() => "What's your take on this?\nWhat are your thoughts about this?\nHow do you feel about this?\nWhat do you make of this?\nDid you know this?\nWhat do you think about this?\nCan you give me a similar example?".ToLines().Trim().ToArray();

        /// <summary>
        /// Facts come from the word content that WordConversation.Open loads before asking.
        /// </summary>
        public override string GetExample(Word word) => WordContent.LoadedOrEmpty(word).Facts.PickRandom();
    }
}
