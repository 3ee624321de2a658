/*
 * Derives the parts of a challenge type from its enum name and maps each type to a card class.
 * Names of the form GivenXPickY are split at Given and at Pick. CreateCard checks four types
 * directly and otherwise chooses by the text after Pick.
 */
using Olive;

namespace Domain
{
    public static class ChallengeTypes
    {
        /// <summary>
        /// For example, GivenPronunciationPickWord yields Pronunciation, the text between Given and
        /// Pick.
        /// </summary>
        internal static string Given(this ChallengeType type) =>
            (type.ToString().Substring("Given", "Pick", false));

        internal static bool CanPronounce(this ChallengeType type)
        {
            switch (type)
            {
                case ChallengeType.WordFromDefinition:
                case ChallengeType.GivenSpellingPickDefinition:
                case ChallengeType.GivenPronunciationPickWord:
                case ChallengeType.GivenPronunciationPickSpelling:
                case ChallengeType.PhotoFromSpelling: return true;

                default: return false;
            }
        }

        /// <summary>
        /// For example, GivenWordPickDefinition yields Definition.
        /// </summary>
        internal static string Pick(this ChallengeType type) => (type.ToString().RemoveBeforeAndIncluding("Pick", false));

        internal static Card CreateCard(this ChallengeType type, Learning learning)
        {
            if (type == ChallengeType.GivenWordPickExample)
                return new PickWordFromExampleChallengeCard(learning, type);

            if (type == ChallengeType.GivenSpellingPickDefinition)
                return new ConfirmChallengeCard(learning, type);

            if (type == ChallengeType.Ask)
                return new AskChatChallengeCard(learning, type);

            if (type == ChallengeType.AnswerFromChat)
                return new AnswerChatChallengeCard(learning, type);

            // Any other result, including one for names without Pick such as PhotoFromSpelling,
            // gives PickWordChallengeCard.
            return type.Pick() switch
            {
                "Definition" => new PickDefinitionChallengeCard(learning, type),
                "Photo" => new PickPhotoChallengeCard(learning, type),
                "Spelling" => new PickSpellingChallengeCard(learning, type),
                _ => new PickWordChallengeCard(learning, type)
            };
        }
    }
}
