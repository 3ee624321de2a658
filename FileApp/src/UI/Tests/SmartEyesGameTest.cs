/*
 * Plays one Smart Eyes round with a known result. It reads the round's questions, answers the
 * first three wrongly and the rest correctly, then checks the score and the first four rows of the
 * answer review. Finally it quits back to the games list.
 */
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class SmartEyesGameTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<GamesHome>(pageTransition: PageTransition.ZoomIn);
            Expect("Word Games");
            Expect("Smart Eyes!");
            Expect("Said What?");
            Expect("Confuse Me!");

            Tap("Smart Eyes!", delay: 100);
            WaitFor(ById("progressStep"));

            var mockItems = GetGameQuestions();

            int counter = 0;
            Random randomNumber = new();
            foreach (var item in mockItems)
            {
                // Next(0, 2) returns 0 or 1, so a random pick can only be one of the first two
                // choices. If it lands on the correct one, the other is taken, so the expected
                // score can count those three as wrong.
                int pick = randomNumber.Next(0, 2);
                if (counter < 3 && item.Choices[pick] == item.CorrectAnswer) pick = 1 - pick;
                string choice = counter < 3 ? item.Choices[pick] : item.CorrectAnswer;
                Tap(choice, delay: 100);
                counter++;
            }
            // With three wrong answers the score is (n - 3) * 100 / n in integer division: 70% for
            // 10 questions and 75% for 12.
            Expect($"{(mockItems.Count - 3) * 100 / mockItems.Count}%");
            Tap("Show Answers", 100);

            var yourAnswers = GetGameUserAnswers();
            counter = 0;
            // Only the first four answers are reviewed. The three wrong ones should show the
            // correct answer with ✓ and the pick with ✕, and the first correct one shows with ✓
            // alone.
            for (; counter < 4; counter++)
            {
                if (yourAnswers[counter] == mockItems[counter].CorrectAnswer)
                    Expect("✓ " + yourAnswers[counter]);
                else
                {
                    Expect("✓ " + mockItems[counter].CorrectAnswer);
                    Expect("✕ " + yourAnswers[counter]);
                }
                Delay(200);
            }

            // Going back from the review shows the end-of-round menu, whose Quit returns to the
            // games home.
            await Nav.Back();
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");
            Tap("Quit", delay: 100);

            Expect("Smart Eyes!");
            Expect("Said What?");
            Expect("Confuse Me!");
        }
    }
}
