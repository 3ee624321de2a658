using System.Collections.Generic;
using System.Linq;
using Domain;

namespace UI.Tests
{
    /// <summary>
    /// The in-app tests' base: Zebble's UITest with the helpers that read what the app is about
    /// to show (the practice words and the current game's questions and answers).
    /// </summary>
    public abstract class UITest : Zebble.UITest
    {
        /// <summary>A question of the current game, with the texts the game shows for it.</summary>
        public class GameQuestionMock
        {
            readonly GameQuestion Question;
            public GameQuestionMock(GameQuestion question) => Question = question;

            public string[] Choices => Question.Choices;
            public string CorrectAnswer => Question.Answer.ToString();
            public string Definition => Question.Definition.ToString();
            public string GetSaidWhatDefinition() => Definition;
            public string GetSaidWhatCorrectAnswerChoice() => Question.Definition.GetReplacedWord();
        }

        /// <summary>The words of the practice deck, in the order the deck shows them.</summary>
        protected IEnumerable<Word> WordsToPractice => ReviewCards.Deck.Learnings.Select(x => x.Word);

        protected Word GetWordToPractice(int index) => WordsToPractice.ElementAt(index);

        protected List<GameQuestionMock> GetGameQuestions() =>
            GameSession.Current.Questions.Select(x => new GameQuestionMock(x)).ToList();

        protected List<string> GetGameUserAnswers() => GameSession.Current.Questions.Select(x => x.UserChoice).ToList();
    }
}
