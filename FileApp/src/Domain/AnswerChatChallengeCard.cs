/*
 * A LookUpChallengeCard subtype with no members of its own, so all behaviour comes from the base
 * class.
 */
namespace Domain;

class AnswerChatChallengeCard : LookUpChallengeCard
{
    public AnswerChatChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }
}
