/*
 * Game entry marked unavailable. Launching it only shows the GuessWho pro-feature prompt with an
 * empty callback. Reading its view type throws NotSupportedException.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class GuessWhoGame : Game
    {
        public override string Key => "GuessWho";
        public override string Subtitle => "Can you guess which famous person a quote is from?";
        public override string Title => "Guess Who?";
        public override bool Available => false;

        protected override Task Launch() => ProFeature.GuessWho.Show(() => Task.CompletedTask);

        public static readonly GuessWhoGame Instance = new GuessWhoGame();

        protected override Type GameViewType => throw new NotSupportedException();
    }
}
