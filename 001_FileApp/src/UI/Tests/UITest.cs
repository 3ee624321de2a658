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
        public class GameQuestionMock
        {
            public string[] Choices;
            public string CorrectAnswer;
        }

        /// <summary>The words of the practice deck, in the order the deck shows them.</summary>
        protected IEnumerable<Word> WordsToPractice => ReviewCards.Deck.Learnings.Select(x => x.Word);

        protected Word GetWordToPractice(int index) => WordsToPractice.ElementAt(index);

        protected List<GameQuestionMock> GetGameQuestions() =>
            GameSession.Current.Questions.Select(x => new GameQuestionMock { Choices = x.Choices, CorrectAnswer = x.Answer.ToString() }).ToList();

        protected List<string> GetGameUserAnswers() => GameSession.Current.Questions.Select(x => x.UserChoice).ToList();
    }
}
