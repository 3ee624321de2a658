/*
 * Image-based game variant with no time limit and a countdown that does nothing. A question image,
 * which starts at scale zero and rotated -35 degrees, sits in the media container. Score stars
 * above the questions are updated through a static CountDown event on SmartEyesQuestionView. At
 * pre-render the media area is bound to the scroller height minus 280, and the questions wrapper
 * is fixed at 130.
 */
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using UI.Views;
using Zebble;

namespace UI.Pages
{
    public class SmartEyesGameView : GameView
    {
        public ImageView QuestionImage = new ImageView().Id("QuestionImage").Scale(0f).Rotation(-35f);
        public TextView ScoreText = new TextView { Id = "ScoreText" };
        public ScoreStars ScoreStars = new ScoreStars();

        public override int TimePerQuestion => 0;

        protected override Task CountDown(System.Threading.CancellationToken token) => Task.CompletedTask;

        protected override GameQuestionView CreateQuestionView() => new SmartEyesQuestionView();

        public override float GetMaxQuestionHeight() => base.GetMaxQuestionHeight() - 100;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await MediaContainer.Add(QuestionImage.Height(Length.AutoStrategy.Content));
            // CountDown is reached through SmartEyesQuestionView itself, not through this page's
            // question view instance; the handler is removed in Dispose.
            SmartEyesQuestionView.CountDown.Handle(ScoreStars.UpdateScore);
            await Body.Add(ScoreText);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // A 900-high scroller gives a 620-high media area, and the binding follows later
            // height changes.
            MediaContainer.Height.BindTo(BodyScrollerWrapper.Height, a => a - 280f);

            await QuestionsWrapper.AddBefore(ScoreStars);
            QuestionsWrapper.Height(130);
        }

        public override void Dispose()
        {
            // The event is static, so without this removal it would keep this page's ScoreStars
            // referenced and updating after the page is disposed.
            SmartEyesQuestionView.CountDown.RemoveHandler(ScoreStars.UpdateScore);
            base.Dispose();
        }

        protected override bool SupportsPronounciation => false;

        protected override bool UsesImages => true;
    }
}
