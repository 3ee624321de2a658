/*
 * Challenge where each option, right or wrong, is a word's primary meaning.
 */
namespace Domain
{
    class PickDefinitionChallengeCard : ChallengeCard
    {
        public PickDefinitionChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

        public override string GetAnswer(Word word) => word.PrimaryMeaning;
    }
}
