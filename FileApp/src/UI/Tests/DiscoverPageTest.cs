/*
 * Runs the Discover flow from My Account, marking 20 assessment cards, 16 as known and 4 as to
 * learn. It then checks that the practice carousel shows the chosen words, with an ad after the
 * first two and again after the next four. GetDelay supplies the wait after each card tap and is
 * shared with the intro and knowledge map tests.
 */
using System;
using System.Linq;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;
using Domain;

namespace UI.Tests
{
    public class DiscoverPageTest : UITest
    {
        /// <summary>
        /// Both properties look the box up by id on each access, so every tap targets the card
        /// currently shown.
        /// </summary>
        View Learn => ById("UnknownBox");
        View Knew => ById("KnownBox");

        /// <summary>
        /// Returns the wait in milliseconds after answering a card: 200 + 80 = 280 for Knew, and
        /// 280 + 70 = 350 for ToLearn.
        /// </summary>
        public static int GetDelay(UserWordChoice choice = UserWordChoice.Knew)
        {
            var result = 200;
            // Master and Known animation time added
            result += 80;
            if (choice == UserWordChoice.ToLearn) result += 70;

            return result;
        }

        public override async Task Run()
        {
            // Jump to practice page
            await MyAccount.Launch();
            Expect("Range\n3-4K");
            Tap(ById("DiscoverBox"));

            // Move to discover page
            Expect("3-4K range");
            Device.Log.Warning("3");

            var cards = this.AllVisible<AssessmentCard>();
            // are all the cards there?
            Assert("20 visible assessment cards", () => cards.Length == 20);

            // Four rounds of four Knew taps and one Learn tap consume the 20 cards and give the 4
            // words the result page reports; the Learn taps also use the Knew delay of 280 ms.
            for (int i = 0; i < 4; i++)
            {
                Tap(Knew, GetDelay());
                Tap(Knew, GetDelay());
                Tap(Knew, GetDelay());

                Tap(Knew, GetDelay());
                Tap(Learn, GetDelay());
            }

            // After consuming 20 words continue to review
            // Result page
            Tap("Continue");
            Expect("You just found 4 words to learn");
            Tap("Enough");

            Expect(GetWordToPractice(0).Text);
            SwipeCarousel(Direction.Right);
            Expect(GetWordToPractice(1).Text);
            SwipeCarousel(Direction.Right);

            Expect("Ad");
            Expect("This ad helps keep education free");
            
            // The ad is held for six seconds before the swipe moves past it.
            Delay(6000);
            SwipeCarousel(Direction.Right);

            // Verify first 4 words in the list and ad again
            foreach (var wordMock in WordsToPractice.Except(GetWordToPractice(0), GetWordToPractice(1)).Take(4))
            {
                // These are the words after the first two, in list order, up to four of them.
                Expect(wordMock.Text);
                SwipeCarousel(Direction.Right);
            }

            Expect("Ad");
            Expect("This ad helps keep education free");
            Delay(6000);
            SwipeCarousel(Direction.Right);

            // After the second ad the carousel continues with the word at index 6, right after the
            // four checked above.
            Expect(GetWordToPractice(6).Text);
        }
    }
}
