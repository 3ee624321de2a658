/*
 * Sets up a chat card that asks, built on the look-up challenge card.
 */
namespace Domain;
class AskChatChallengeCard(Learning learning, ChallengeType type) : LookUpChallengeCard(learning, type) { }
