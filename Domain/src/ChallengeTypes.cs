/*
 * Derives card behaviour from ChallengeType names, which follow the pattern "Given…Pick…".
 * CreateCard maps the example, confirm and AI chat types directly to their card classes. Every
 * other type is dispatched on the part after "Pick".
 */
namespace Domain
{
    public static class ChallengeTypes
    {
        /// <summary>
        /// Takes the text between "Given" and "Pick"; for GivenAudioPickSpelling this is "Audio".
        /// </summary>
        internal static string Given(this ChallengeType type) => type.ToString().Substring("Given", "Pick");

        public static bool CanPronounce(this ChallengeType type) => type switch
        {
            ChallengeType.GivenWordPickDefinition => true,
            ChallengeType.GivenExampleConfirmRemembering => true,
            ChallengeType.GivenAudioPickDefinition => true,
            ChallengeType.GivenAudioPickSpelling => true,
            ChallengeType.GivenDefinitionPickSpelling => true,
            _ => false
        };

        /// <summary>
        /// For GivenAudioPickSpelling this leaves "Spelling".
        /// </summary>
        internal static string Pick(this ChallengeType type) => type.ToString().RemoveBeforeAndIncluding("Pick");

        /// <summary>
        /// The explicit checks must come first, because these types are not dispatched by their
        /// "Pick" part.
        /// </summary>
        internal static Card CreateCard(this ChallengeType type, Learning learning)
        {
            if (type == ChallengeType.GivenBlankExampleConfirm)
                return new PickWordFromExampleChallengeCard(learning, type);
            if (type == ChallengeType.GivenExampleConfirmRemembering)
                return new ConfirmChallengeCard(learning, type);
            if (type == ChallengeType.AskQuestionAIChat)
                return new AskChatChallengeCard(learning, type);
            if (type == ChallengeType.AnswerQuestionAIChat)
                return new AnswerChatChallengeCard(learning, type);

            // Anything other than "Definition" or "Spelling" gets a PickWordChallengeCard;
            // GivenDefinitionPickWord yields "Word" and lands there.
            return type.Pick() switch
            {
                "Definition" => new PickDefinitionChallengeCard(learning, type),
                "Spelling" => new PickSpellingChallengeCard(learning, type),
                _ => new PickWordChallengeCard(learning, type),
            };
        }
    }
}
