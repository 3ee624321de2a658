/*
 * Challenge where each option is a word's text.
 */
namespace Domain
{
    class PickWordChallengeCard : ChallengeCard
    {
        public PickWordChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

        public override string GetAnswer(Word word) => word.ToString();
    }
}
