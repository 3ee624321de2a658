using Domain;
using UI.Modules;
using UI.Views;
using Zebble;

namespace UI.Pages
{
    /// <summary>
    /// Spelling game with images and 15 seconds per question.
    /// </summary>
    public class SpellItGameView : GameView
    {
        public override int TimePerQuestion => 15;

        protected override bool UsesImages => true;
        protected override GameQuestionView CreateQuestionView() => new SpellItQuestionView();
    }
}
