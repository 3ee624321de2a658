/*
 * Plays a full Confuse Me! round from the games home page. The second, third and fourth questions
 * get a wrong choice and the rest get the correct answer. The test then checks the score screen
 * and walks the Show Answers review. GetGameQuestions supplies the questions and
 * GetGameUserAnswers the recorded taps, both read by position, so the review loop assumes the two
 * lists line up index for index.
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
    public class ConfuseMeScn2_GameHomePageTest : UITest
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
            // Starting at 6 makes the 7-to-9 window hit loop positions 1, 2 and 3, so with at
            // least four questions exactly three are answered wrongly.
            var indx = 6;

            Random rnd = new Random();
            foreach (var question in questions)
            {
                // From 7 to 9 index, it will give wrong answer
                var ansLabel = (indx > 6 && indx < 10) ? question.Choices.First(c => c != question.CorrectAnswer) : question.CorrectAnswer;
                Expect(question.Definition);
                Tap(ansLabel);
                indx++;
            }
            // Three wrong answers give (Count - 3) * 100 / Count with integer division; for 10
            // questions that is 700 / 10 = 70, so the page must show "70%".
            Expect(string.Format("{0}%", (((questions.Count - 3) * 100) / questions.Count)));
            Expect("Show Answers");
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");          
            
            Tap("Show Answers");

            // Review questions and verify the answers
            var answers = GetGameUserAnswers();

            for(var i=0; i<questions.Count; i++){
                var question = questions[i];
                var answer = answers[i];
                Expect(question.Definition);
                // A correct answer is expected as a single ticked line; a wrong one as the correct
                // answer ticked plus the tapped answer crossed.
                if(answer == question.CorrectAnswer){
                    Expect("✓ " + answer);
                }
                else{
                    Expect("✓ " + question.CorrectAnswer);
                    Expect("✕ " + answer);
                }
                Delay(200);
                // Need to scroll page, other wise element will not visible and hence it will fail
                if(i == 3)
                    ScrollToY(500);
                if(i == 7)
                    ScrollToY(700);
            }
        }
    }
}
