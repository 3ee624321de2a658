/*
 * Multiple-choice game variant built on GameView, with ten seconds per question, no daily-progress
 * display and no pronunciation support.
 */
using Domain;
using Olive;
using UI.Modules;
using UI.Views;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    public class ConfuseMeGameView : GameView
    {
        public override int TimePerQuestion => 10;

        protected override GameQuestionView CreateQuestionView() => new MultichoiceQuestionView();

        protected override bool ShowDailyProgress() => false;

        protected override bool SupportsPronounciation => false;
    }
}
