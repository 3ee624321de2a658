/*
 * Fill-in-the-blank challenge. Question finds the example, locates the word's form in it, stores
 * that form as Answer and blanks it out. GenerateChoices depends on Answer, so Question must be
 * awaited first, or there are no choices.
 */
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class PickWordFromExampleChallengeCard : ChallengeCard
    {
        protected string? Example;
        protected string? Answer;
        public string? ImageUrl;

        public PickWordFromExampleChallengeCard(Learning learning, ChallengeType type) : base(learning, type) { }

        protected virtual Task<string?> GetExample() => Word.Content().Get(x => x.GetSimpleExample());

        public override async Task<string> Question()
        {
            Example = await GetExample();
            // Answer stays null here, so GenerateChoices later returns null.
            if (Example.IsEmpty()) return "…";
            var form = Word.FindForm(Example);
            if (form.IsEmpty()) return "…";

            ImageUrl = await Word.GetTipImageUrl(Example);

            // Answer is stored before the form is blanked out of Example.
            Answer = Domain.Word.EnsureCasing(form);

            Example = Example.ReplaceWholeWord(form, "........", true);
            return Example;
        }

        public override string? GetAnswer(Word word) => Answer;

        public override async Task<Choice[]?> GenerateChoices()
        {
            if (Answer.IsEmpty()) return null;
            // MatchesType accepts every word, so any word can serve as a wrong option.
            var others = WrongAnswers.For(Word, MatchesType, Options - 1).Select(x => new Choice(GetWrongAnswer(x))).ToArray();
            if (others.Length < Options - 1) return null;
            return others.Concat(new Choice(Word, Answer, correct: true)).Randomize().ToArray();
        }

        /// <summary>
        /// Puts the wrong word into the same form as the answer; if the answer is the plural of the
        /// word, each wrong option is pluralised too, so the form gives nothing away.
        /// </summary>
        protected virtual string GetWrongAnswer(Word wrong)
        {
            var w = wrong.ToString();
            // The base form is checked first, before plural, -ing and -ed.
            if (Answer == Word.Text) return w;
            if (Answer == Word.Text.ToPlural()) return w.ToPlural();
            if (Answer == Word.AsIng()) return wrong.AsIng();
            if (Answer == Word.AsEd()) return wrong.AsEd();
            return w;
        }

        private static bool MatchesType(Word word) => true;
    }
}
