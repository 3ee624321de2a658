/*
 * Recall-confirmation challenges with no distractors: the question is a simple example taken from
 * the word's content, and the two choices are a plain "Look Up" choice and the word's self-report
 * answer, marked correct.
 */
using Olive;
using System.Threading.Tasks;

namespace Domain;

internal class ConfirmChallengeCard : LookUpChallengeCard
{
    public ConfirmChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    public override Task<string> Question() => Word.Content().Get(x => x.GetSimpleExample());
}

internal abstract class LookUpChallengeCard : ChallengeCard
{
    protected LookUpChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    /// <summary>
    /// Derived cards can override this; it serves as both the expected answer and the correct
    /// choice's label, so the two always match.
    /// </summary>
    protected virtual string AnswerText => "I Remember";

    protected override Task<string> GetAnswer(Word word) => Task.FromResult(AnswerText);

    protected override Task<Choice[]> GenerateChoices()
        => Task.FromResult(new[]
        {
            new Choice("Look Up"),
            new Choice(Word, AnswerText, true)
        });
}
