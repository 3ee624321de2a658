/*
 * Defines the shared launch flow for a quiz-style game: subclasses supply the title, key and view
 * type, and may override the question source, selection, wrong answers and access checks. DoLaunch
 * checks the subscription, TryLaunch checks connectivity, and Launch builds the question set,
 * stores it in GameSession.Current and then opens the game's page. Questions come from Database,
 * are trimmed by Select, shuffled, and each receives three wrong choices.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public abstract class Game
    {
        public abstract string Title { get; }
        public abstract string Subtitle { get; }
        public abstract string Key { get; }

        protected abstract Type GameViewType { get; }

        /// <summary>
        /// A new database object is created on each access; overrides can return a subclass that
        /// narrows which words are usable.
        /// </summary>
        protected virtual GameQuestionDatabase Database => new GameQuestionDatabase();

        protected virtual int QuestionsPerSession => 10;

        async Task<GameQuestion[]> GetQuestions()
        {
            var available = Database.GetQuestions(QuestionsPerSession);

            // Shuffling happens after Select, so an override that picks by priority still yields
            // the questions in random order.
            var questions = (await Select(available, QuestionsPerSession)).Randomize().ToArray();

            questions.Do(x => x.InitializeChoices(GetWrongAnswers(x.Answer)));

            return questions;
        }

        public virtual Task<GameQuestion[]> Select(GameQuestion[] available, int count)
           => Task.FromResult(available.Take(count).ToArray());

        internal virtual string[] GetWrongAnswers(Word answer)
           => WrongAnswers.For(answer, amount: 3).Select(v => v.ToString()).ToArray();

        public virtual bool NeedsInternet => false;
        public virtual bool Available => true;
        public string IconUrl => "Images/games/" + Key + ".png";

        public Task DoLaunch()
        {
            if (Available)
            {
                // When Available is true, a user without the essential store item is sent to the
                // Subscribe page instead of the game.
                return Store.HasEssential() ? TryLaunch() : Nav.Forward<UI.Pages.Subscribe>();
            }

            return TryLaunch();
        }

        async Task TryLaunch()
        {
            // The offline check runs only for games that need internet; the rest launch without
            // it.
            if (NeedsInternet && await UI.UIContext.IsOffline())
            {
                await Alert.Show("You need internet connection for this game.");
                return;
            }
            await Launch();
        }

        protected virtual async Task Launch()
        {
            await Waiting.Show();

            // The session is assigned before navigation, so it already exists when the page is
            // created; the cast fails at run time if GameViewType is not a Page.
            GameSession.Current = new GameSession
            {
                Game = this,
                Questions = await GetQuestions()
            };

            await Nav.Forward((Page)GameViewType.CreateInstance());
        }

        public static Game[] All() => new Game[] { SmartEyesGame.Instance, SaidWhatGame.Instance, ConfuseMeGame.Instance, SpellItGame.Instance };
    }
}
