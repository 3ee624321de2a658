/*
 * Plays a Said What? round with three position-based answers and the rest correct, then checks the
 * score screen. It then taps Start again and expects the first question's definition, so a restart
 * must begin from the same question list.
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
    public class SaidWhatScn4_GameHomePageTest : UITest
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
                // Said What questions are shown through GetSaidWhatDefinition and answered with
                // GetSaidWhatCorrectAnswerChoice, not the Definition and CorrectAnswer used by
                // Confuse Me!.
                var ansLabel = (indx < 3) ? word.Choices[indx] : word.GetSaidWhatCorrectAnswerChoice();
                Expect(word.GetSaidWhatDefinition());
                Tap(ansLabel);
                indx++;
                Delay(200);
            }
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            // "Start again" is written with a lower-case a here, as in the tap below.
            Expect("Start again");
            Expect("Quit");          
            
            Tap("Start again");
            Expect(questions[0].GetSaidWhatDefinition());
        }
    }
}
