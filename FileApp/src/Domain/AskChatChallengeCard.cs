/*
 * A LookUpChallengeCard subtype whose constructor only passes its learning and type to the base.
 */
namespace Domain;

class AskChatChallengeCard : LookUpChallengeCard
{
    public AskChatChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }
}
