/*
 * Plays one Spell It round with a known score. The first three words are skipped, and each later
 * word is spelled by tapping its letters in order. The score and the first four review rows are
 * then checked before quitting.
 */
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class SpellItGameTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<GamesHome>(pageTransition: PageTransition.ZoomIn);
            Expect("Word Games");
            Expect("Smart Eyes!");
            Expect("Said What?");
            Expect("Confuse Me!");
            Expect("Spell It!");

            Tap("Spell It!", delay: 100);
            WaitFor(ById("progressStep"));

            var mockItems = GetGameQuestions();

            int counter = 0;
            foreach (var item in mockItems)
            {
                if (counter < 3)
                {
                    Tap("Skip", delay: 100);
                    counter++;
                }
                else
                {
                    // Each character of the correct answer is tapped by its text, so a repeated
                    // letter is tapped twice through the same label. Ok then submits the word.
                    for (int i = 0; i < item.CorrectAnswer.Length; i++)
                        Tap(item.CorrectAnswer[i].ToString(), delay: 100);

                    Tap("Ok", delay: 100);
                    counter++;
                }
            }
            // Skipped words count as wrong, so for 8 words the expected score is 5 * 100 / 8 = 62%
            // after integer division.
            Expect($"{(mockItems.Count - 3) * 100 / mockItems.Count}%");
            Tap("Show Answers", 100);

            var yourAnswers = GetGameUserAnswers();
            for (int i = 0; i < 4; i++)
            {
                if (yourAnswers[i] == mockItems[i].CorrectAnswer)
                    Expect("✓ " + yourAnswers[i]);
                else
                {
                    Expect("✓ " + mockItems[i].CorrectAnswer);
                    Expect("✕ " + yourAnswers[i]);
                }
                Delay(200);
            }

            await Nav.Back();
            Expect("Challenge your friends");
            Expect("Start again");
            Expect("Quit");
            Tap("Quit", delay: 100);

            Expect("Smart Eyes!");
            Expect("Confuse Me!");
            Expect("Said What?");
            Expect("Spell It!");
        }
    }
}
