/*
 * Plays a Confuse Me! round with three wrong answers, checks the score screen, then opens
 * Challenge your friends and taps the element with id Body.
 */
using System;
using System.Linq;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class ConfuseMeScn4_GameHomePageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for final part of game test
            await Nav.Go<GamesHome>();
            Expect("Word Games");
            Expect("Confuse Me!");
            Expect("Said What?");
            Tap("Confuse Me!");

            WaitFor(ById("progressStep"));

            var questions = GetGameQuestions();
            var indx = 6;
            // For the wrong answers only the first two choices are considered, and First throws if
            // both equal the correct answer. One of the first two choices must therefore be a
            // distractor for the questions at positions 1 to 3.
            Random rnd = new Random();
            foreach (var question in questions)
            {
                // From 7 to 9 index, it will give wrong answer
                var ansLabel = (indx > 6 && indx < 10) ? question.Choices.Take(2).Where(c => !Equals(c, question.CorrectAnswer)).OrderBy(c => rnd.Next()).First() : question.CorrectAnswer;
                Expect(question.Definition);
                Tap(ansLabel);
                indx++;
            }
            // With 20 questions this expects (17 * 100) / 20 = 85%.
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");          
            
            Tap("Challenge your friends");
            Tap(ById("Body"));
        }
    }
}
