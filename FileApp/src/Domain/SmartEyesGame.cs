/*
 * Image-picking game entry that needs internet and shows SmartEyesGameView. It takes its questions
 * from a GameSmartEyesQuestionDatabase, and a new one is created on each read of Database.
 * Instance is the shared entry.
 */
using System;

namespace Domain
{
    public class SmartEyesGame : Game
    {
        public override string Key => "SmartEyes";
        public override string Subtitle => "How quickly can you pick the right word describing an image?";
        public override string Title => "Smart Eyes!";
        public override bool NeedsInternet => true;
        protected override Type GameViewType => typeof(UI.Pages.SmartEyesGameView);

        public static readonly SmartEyesGame Instance = new SmartEyesGame();

        /// <summary> Loads and returns an instance of GameQuestionDatabase (or it's inherited types) </summary>
        protected override GameQuestionDatabase Database => new GameSmartEyesQuestionDatabase();
    }
}
