/*
 * Two-button self-report card with "Look Up" as the wrong choice and the translated AnswerText as
 * the correct one; it uses no other words. Subclasses can change AnswerText.
 */
using System.Threading.Tasks;

namespace Domain
{
    public abstract class LookUpChallengeCard : ChallengeCard
    {
        protected LookUpChallengeCard(Learning learning, ChallengeType type) : base(learning, type)
        {
        }

        protected virtual string AnswerText => UITranslations.Translate("I Remember");

        /// <summary>
        /// The same text is returned for any word, wrong words included.
        /// </summary>
        public override string GetAnswer(Word word) => AnswerText;

        public override Task<Choice[]> GenerateChoices()
        {
            return Task.FromResult(new[]
            {
                new Choice(UITranslations.Translate("Look Up")),
                new Choice(Word, AnswerText, correct: true),
            });
        }
    }
}
