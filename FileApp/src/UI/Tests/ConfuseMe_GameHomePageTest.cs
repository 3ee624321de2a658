/*
 * Plays a Confuse Me! round by tapping the first, second and third choice of the first three
 * questions and the correct answer of every later one. It checks the score and reviews the first
 * four answers. It then goes back to the result screen and quits to the games home page.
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
    public class ConfuseMe_GameHomePageTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<GamesHome>().ConfigureAwait(false);
            Expect("Confuse Me!");
            Expect("Said What?");
            Tap("Confuse Me!");

            WaitFor(ById("progressStep"));

            // The score check below subtracts three from the count, so it assumes each of the
            // three position-based taps lands on a wrong choice.
            var questions = GetGameQuestions();
            // Getting answers
            Tap(questions[0].Choices[0], 200);
            Tap(questions[1].Choices[1], 200);
            Tap(questions[2].Choices[2], 200);
            for(var i=3; i<questions.Count; i++){
                Tap(questions[i].CorrectAnswer, 200);
            }

            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Tap("Show Answers");     

            // Review questions and verify the answers
            var answers = GetGameUserAnswers();
            // Only the first four questions are checked, covering the three answered by position
            // and one answered correctly.
            for(var i=0; i<4; i++){
                var question = questions[i];
                var answer = answers[i];

                if(answer == question.CorrectAnswer){
                    Expect("✓ " + answer);
                }
                else{
                    Expect("✓ " + question.CorrectAnswer);
                    Expect("✕ " + answer);
                }
                Delay(200);
            }

            // Back returns from the review to the result screen, whose buttons are checked again
            // before Quit.
            await Nav.Back();
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");  
            Tap("Quit");

            Expect("Confuse Me!");
            Expect("Said What?");
        }
    }
}
