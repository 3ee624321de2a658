/*
 * Shows the review row for one answered question: its image, the user's answer marked with a tick
 * or cross, and the correct answer. The question is stored by the constructor before markup
 * initialisation, which builds the views, downloads the image and fills the texts. OnInitialized
 * then styles the row by answer status and depends on those views already existing. Tapping the
 * correct answer looks up the matching word and shows it in PeekViewLearn.
 */
using System.Threading.Tasks;
using Domain;
using UI.Pages;
using Zebble;
namespace UI.Modules
{
    class SpellItGameAnswerModule : Stack
    {
        public ImageView imgQuestion;
        public TextView txtUserAnswer;
        public TextView txtCorrectAnswer;

        public GameQuestion Item;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var row1 = new Row { CssClass = "answer-module" };
            imgQuestion = new ImageView { Id = "imgQuestion", CssClass = "image" };
            imgQuestion.ImageData = await GetImageData();

            var stack1 = new Stack { CssClass = "useranswer" };
            txtUserAnswer = new TextView { Id = "txtUserAnswer", CssClass = "Option", Text = UserAnswer };
            txtCorrectAnswer = new TextView { Id = "txtCorrectAnswer", CssClass = "Option Notused", Text = CorrectAnswer }.On(x => x.Tapped, OptionTapped);

            await stack1.AddRange(new View[] { txtUserAnswer, txtCorrectAnswer });
            await row1.AddRange(new View[] { imgQuestion, stack1 });
            await Add(row1);
        }

        public string GetDefinition() => Item.Definition?.ToString();

        public SpellItGameAnswerModule(GameQuestion item)
        {
            Item = item;
        }

        /// <summary>
        /// Only the Correct status gets a tick; for example, Correct with choice "cat" gives "✓
        /// cat", and any other status gives a cross.
        /// </summary>
        string UserAnswer => (Item.Status == UserAnswerStatus.Correct ? "✓ " : "✕ ") + Item.UserChoice;
        string CorrectAnswer => Item.Answer.ToString();

        Task<byte[]> GetImageData() => Item.DownloadImage();

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            imgQuestion.BackgroundImageStretch = Stretch.Default;
            // Any status other than Correct is styled Wrong.
            txtUserAnswer.CssClass("Option " + (Item.Status == UserAnswerStatus.Correct ? "Correct" : "Wrong"));
            // Shown only when the status is exactly Wrong, so another non-correct status shows a
            // cross with no correct answer.
            txtCorrectAnswer.Visible(Item.Status == UserAnswerStatus.Wrong);
        }

        /// <summary>
        /// The word is found by the tapped view's displayed text, which is the correct answer.
        /// </summary>
        async Task OptionTapped(TouchEventArgs e) => await PeekViewLearn.ShowAndWait(Words.FindByText((e.View as TextView).Text), true);
    }
}
