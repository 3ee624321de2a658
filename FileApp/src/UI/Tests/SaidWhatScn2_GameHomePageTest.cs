/*
 * Plays a Said What? round, tapping the choice at the question's own position for the first three
 * questions and the Said What correct choice for the rest. It then checks the score screen and the
 * review of the first four answers.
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
    public class SaidWhatScn2_GameHomePageTest : UITest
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
                // Question 0 gets Choices[0], question 1 Choices[1] and question 2 Choices[2], and
                // the score check counts these three as wrong.
                var ansLabel = (indx < 3) ? word.Choices[indx] : word.GetSaidWhatCorrectAnswerChoice();
                Expect(word.GetSaidWhatDefinition());
                Tap(ansLabel);
                Delay(200);
                indx++;
            }
            // For 15 questions, (12 * 100) / 15 = 80%.
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");          
            
            Tap("Show Answers");

            // Review questions and verify the answers
            var answers = GetGameUserAnswers();

            for(var i=0; i<4; i++){
                var question = questions[i];
                var answer = answers[i];
                // An answer matching GetSaidWhatCorrectAnswerChoice is expected ticked alone.
                // Otherwise the test expects CorrectAnswer ticked and the tapped answer crossed.
                if(answer == question.GetSaidWhatCorrectAnswerChoice()){
                    Expect("✓ " + answer);
                }
                else{
                    Expect("✓ " + question.CorrectAnswer);
                    Expect("✕ " + answer);
                }
                Delay(200);
                // Need to scroll page, other wise element will not visible and hence it will fail
                if(i == 2)
                    ScrollToY(500);
                if(i == 5)
                    ScrollToY(700);
            }
        }
    }
}
