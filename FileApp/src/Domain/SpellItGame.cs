/*
 * Spelling game entry that needs internet and shows SpellItGameView. It builds a new
 * GameSpellItQuestionDatabase on each read of Database, so only words listed as having images are
 * used.
 */
using System;
using System.Linq;
using static Domain.ImageQuestionDatabase<Domain.GameQuestion>;

namespace Domain
{
    public class SpellItGame : Game
    {
        public override string Key => "SpellIt";
        public override string Subtitle => "Can you spell a word that you hear, or from its photo?";
        public override string Title => "Spell It!";
        public override bool NeedsInternet => true;
        protected override Type GameViewType => typeof(UI.Pages.SpellItGameView);

        public static readonly SpellItGame Instance = new SpellItGame();

        /// <summary> Loads and returns an instance of GameQuestionDatabase (or it's inherited types) </summary>
        protected override GameQuestionDatabase Database => new GameSpellItQuestionDatabase();
    }
}
