/*
 * Sets up a chat card that answers, built on the look-up challenge card.
 */
namespace Domain;
class AnswerChatChallengeCard(Learning learning, ChallengeType type) : LookUpChallengeCard(learning, type) { }
