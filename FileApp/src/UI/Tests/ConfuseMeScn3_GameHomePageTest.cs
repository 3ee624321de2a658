/*
 * Plays a Confuse Me! round with three wrong answers and checks the score screen. It then taps
 * Start again and expects the first question's definition, so a restarted game must present the
 * same question list in the same order.
 */
using System;
using Domain;
using System.Linq;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class ConfuseMeScn3_GameHomePageTest : UITest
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
            // The wrong answer is any non-correct choice in random order, so each run may tap a
            // different distractor; the score only needs it to be wrong.
            Random rnd = new Random();
            foreach (var question in questions)
            {
                // From 7 to 9 index, it will give wrong answer
                var ansLabel = (indx > 6 && indx < 10) ? question.Choices.Where(c => c != question.CorrectAnswer).OrderBy(c => rnd.Next()).First() : question.CorrectAnswer;
                Expect(question.Definition);
                Tap(ansLabel);
                indx++;
            }
            // Integer percentage for three wrong answers, e.g. 12 questions give 900 / 12 = 75%.
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");          
            
            Tap("Start again");
            Expect(questions[0].Definition);
        }
    }
}
