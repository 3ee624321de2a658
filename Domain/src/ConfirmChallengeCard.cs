/*
 * Self-report card whose question is the word's simple example sentence; the two choices come from
 * LookUpChallengeCard.
 */
using Olive;
using System.Threading.Tasks;

namespace Domain
{
    public class ConfirmChallengeCard : LookUpChallengeCard
    {
        public string ImageUrl;

        public ConfirmChallengeCard(Learning learning, ChallengeType type) : base(learning, type)
        {
        }

        public override async Task<string> Question()
        {
            var sentence = await Word.Content().Get(x => x.GetSimpleExample());
            // ImageUrl is set only as a side effect here, so it is empty until Question has been
            // awaited.
            ImageUrl = await Word.GetTipImageUrl(sentence);
            return sentence;
        }
    }
}
