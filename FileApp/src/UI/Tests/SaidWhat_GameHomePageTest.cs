/*
 * Plays a Said What? round through the Answer helper and checks the score screen. It then quits
 * back to the games home page, which must list both games again.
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
    public class SaidWhat_GameHomePageTest : UITest
    {
        public override async Task Run()
        {
            
            await Nav.Go<GamesHome>();
            Tap("Said What?");

            WaitFor(ById("progressStep"));

            var questions = GetGameQuestions();
            var indx = 0;
            foreach (var word in questions)
            {
                // The first three questions get the choice at their own position and count as
                // wrong for the score.
                var ansLabel = (indx < 3) ? word.Choices[indx] : word.GetSaidWhatCorrectAnswerChoice();
                Answer(word.GetSaidWhatDefinition(), ansLabel);
                indx++;
            }
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            Expect("Start again");        
            
            Tap("Quit");
            Expect("Confuse Me!");
            Expect("Said What?"); 
        }

        /// <summary>
        /// Checks that the question text is shown, taps the answer, and waits a second for the next
        /// question.
        /// </summary>
        void Answer(string expect, string tap)
        {
            Expect(expect);
            Tap(tap);
            Delay(1000);
        }
    }
}
