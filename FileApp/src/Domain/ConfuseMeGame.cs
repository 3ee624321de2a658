/*
 * Exposes a single shared instance of a word-definition game, supplying its key, display texts and
 * the view type returned through GameViewType.
 */
using System;
using Zebble;

namespace Domain
{
    public class ConfuseMeGame : Game
    {
        public static readonly ConfuseMeGame Instance = new();
        public override string Key => "confuseme";
        public override string Title => "Confuse Me!";
        public override string Subtitle => "Can you remember the correct word for a definition?";

        protected override Type GameViewType => typeof(UI.Pages.ConfuseMeGameView);
    }
}
