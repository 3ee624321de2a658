/*
 * Fill-in-the-blank challenge: Question takes a simple example sentence, finds which form of the
 * word it uses, stores that form as Answer and replaces it with dots. GenerateChoices depends on
 * Answer, so Question must run first. It then fetches Options - 1 other words as wrong choices,
 * inflected to match the answer's form, adds the correct one and shuffles.
 */
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace Domain;

internal class PickWordFromExampleChallengeCard : ChallengeCard
{
    protected string Example;
    protected string Answer;

    public PickWordFromExampleChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

    protected virtual Task<string> GetExample() => Word.Content().Get(x => x.GetSimpleExample());

    public override async Task<string> Question()
    {
        Example = await GetExample();
        // With no example or no matching form, Answer is left unchanged, so on a new card
        // GenerateChoices returns null.
        if (Example.IsEmpty()) return "…";

        var form = Word.FindForm(Example);
        if (form.IsEmpty()) return "…";

        Answer = Domain.Word.EnsureCasing(form);
        Example = Example.ReplaceWholeWord(form, "........", true);
        return Example;
    }

    protected override Task<string> GetAnswer(Word word) => Task.FromResult(Answer);

    protected override async Task<Choice[]> GenerateChoices()
    {
        if (Answer.IsEmpty()) return null;

        var choices = await WrongAnswers.For(Word, MatchesType, Options - 1)
             .Select(x => new Choice(x, GetWrongAnswer(x), correct: false)).ToArray();

        // Too few wrong words means no card can be built.
        if (choices.Length < Options - 1) return null;

        return choices.Concat(new Choice(Word, Answer, correct: true)).Randomize().ToArray();
    }

    protected virtual string GetWrongAnswer(Word wrong)
    {
        var answer = wrong + "";
        // Forms are tested in this order, falling back to plain text; e.g. Answer "running" for
        // "run" turns wrong word "walk" into its AsIng form.
        if (Answer == Word.Text) return answer;
        if (Answer == Word.Text.ToPlural()) return answer.ToPlural();

        if (Answer == Word.AsIng()) return wrong.AsIng();
        if (Answer == Word.AsEd()) return wrong.AsEd();

        return answer;
    }

    private static Task<bool> MatchesType(Word word) => Task.FromResult(true);
}
