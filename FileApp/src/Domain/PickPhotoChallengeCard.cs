/*
 * Challenge whose answer for a word is the image URL the word-images service returns for it.
 */
using System.Threading.Tasks;

namespace Domain;

internal class PickPhotoChallengeCard : ChallengeCard
{
    public PickPhotoChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    public override string GetAnswer(Word word) => Services.WordImages.GetImageUrl(word);
}
