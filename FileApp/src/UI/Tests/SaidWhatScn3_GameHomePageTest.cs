/*
 * Plays a Said What? round with the first three questions answered by choice position and the rest
 * correctly. It checks the score screen, then opens Challenge your friends and taps the element
 * with id Body.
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
    public class SaidWhatScn3_GameHomePageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for final part of game test
            await Nav.Go<GamesHome>();
            Expect("Word Games");
            Expect("Confuse Me!");
            Expect("Said What?");
            Tap("Said What?");

            WaitFor(ById("progressStep"));

            var questions = GetGameQuestions();
            var indx = 0;
            foreach (var word in questions)
            {
                var ansLabel = (indx < 3) ? word.Choices[indx] : word.GetSaidWhatCorrectAnswerChoice();
                Expect(word.GetSaidWhatDefinition());
                Tap(ansLabel);
                indx++;
                // The 200 ms wait after each tap gives the next question time to appear before its
                // definition is checked.
                Delay(200);
            }
            // Three answers are counted wrong, e.g. 10 questions give 700 / 10 = 70%.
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
