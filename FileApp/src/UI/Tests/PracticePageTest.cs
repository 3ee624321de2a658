/*
 * Runs a practice session on the carousel of words from GetWordToPractice: remembering a word,
 * answering Test Me cards right and wrong, looking a word up, and browsing examples, with ads
 * between cards. It then opens the Go Ad Free subscription page and checks both plans' feature
 * carousels. Finally it checks the daily progress and goal pop-ups. Card order matters throughout,
 * since each step expects the word at a fixed index.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI.Modules;
using UI.Pages;
using UI.Shared;
using Zebble;
using Zebble.Plugin;

namespace UI.Tests
{
    public class PracticePageTest : UITest
    {
        public override async Task Run()
        {
            await Practice.Launch();
            // Actual test
            Expect(GetWordToPractice(0).Text);
            // Remember moves on to the next word; the one-second delay lets the next card appear.
            Tap(ById("RememberButton"));

            Delay(1000);
            Expect(GetWordToPractice(1).Text);
            // Test Me turns the card into a question showing the word followed by ...?, answered
            // here with its primary meaning.
            Tap(ById("TestMeButton"));
            Expect(GetWordToPractice(1).Text + "...?");
            Tap(GetWordToPractice(1).PrimaryMeaning);

            // need to skip the ad
            Delay(1000);

            // After the second word an ad card appears; it is held six seconds before swiping
            // past.
            Expect("GO AD FREE");
            // Verify Admod
            Delay(6000);
            SwipeCarousel(Direction.Right);

            Expect(GetWordToPractice(2).Text);
            Tap(ById("TestMeButton"));
            // Tapping any meaning other than the primary one is a wrong answer, which opens the
            // Definition page.
            TapExcept("cardMeaning", GetWordToPractice(2).PrimaryMeaning);
            
            // verify navigation
            Assert("Current page should be definition", () => Nav.CurrentPage is Definition);
            Tap(ById("BackIcon"));
            Expect(GetWordToPractice(2).Text);
            SwipeCarousel(Direction.Right);

            // lookup 
            Tap(ById("LookupButton"));

            // Lookup opens the Definition page too, without answering.
            Assert("Current page should be definition", () => Nav.CurrentPage is Definition);

            Tap(ById("BackIcon"));

            Expect(GetWordToPractice(3).Text);
            Expect("Examples");
            Expect(GetWordToPractice(3).GetExample(0));
            
            // Swipes inside the example carousel only, moving through the first three examples of
            // word 3.
            SwipeCarousel(Direction.Right, ById("ExampleCarousel"));
            Expect(GetWordToPractice(3).GetExample(1));
            SwipeCarousel(Direction.Right, ById("ExampleCarousel"));
            Expect(GetWordToPractice(3).GetExample(2));

            // Skip the 2 ads
            SwipeCarousel(Direction.Right);
            // Three swipes with short waits move from word 3 to the ad card.
            Delay(200);
            SwipeCarousel(Direction.Right);
            Delay(200);
            SwipeCarousel(Direction.Right);
            Expect("GO AD FREE");

            // Verify Admod ad
            Delay(6000);

            // verify go ad free pop up page
            Tap(ById("Message"));

            // Tapping the ad message opens the subscription page, whose Standard plan lists its
            // features in the first carousel.
            Expect("Standard");
            Expect("30 Days Free");
            Expect("then £1/m");
            Expect("(billed annually)");

            Expect("Ad free✓");
            Expect("Learn without interruption.");
            // this.ById<Carousel>(0) is the Standard plan's carousel and ById<Carousel>(1) the Pro
            // plan's; each swipe shows the next feature.
            SwipeCarousel(Direction.Right, this.ById<Carousel>(0));

            Expect("Full Examples✓", false);
            Expect("Unlocked access to our entire content with over 2 million examples!", false);
            SwipeCarousel(Direction.Right, this.ById<Carousel>(0));

            Expect("Offline✓");
            Expect("Enjoy a faster SolveRio, anytime and anywhere.");

            SwipeCarousel(Direction.Right, this.ById<Carousel>(0));
            Expect("Games✓", false);
            Expect("Enjoy your learning journey with visual games.", false);

            Expect("Select");
            // Scrolling to 500 brings the Pro plan into view; the later scroll to 800 reveals the
            // purchase options.
            ScrollToY(500);

            Expect("Pro");
            Expect("7 Days Free");
            Expect("then £2/m");
            Expect("(billed annually)");

            Expect("Watch Prep✓", false);
            Expect("Learn the words used in a movie or TV show before you watch!", false);
            SwipeCarousel(Direction.Right, this.ById<Carousel>(1));

            Expect("Categories✓");
            Expect("Focus on what matters most to you.");
            SwipeCarousel(Direction.Right, this.ById<Carousel>(1));

            Expect("Idioms & Phrases✓", false);
            Expect("Speak English like a native!\n(coming soon)", false);
            SwipeCarousel(Direction.Right, this.ById<Carousel>(1));

            Expect("Favourite TV Shows✓", false);
            Expect("Get examples from the TV shows that you love! (coming soon)", false);

            Expect("Select");
            ScrollToY(800);

            Expect("Restore Purchase");
            Expect("Use Voucher");
            // Back returns to the practice carousel, still on the ad card.
            await Nav.Back();
          

            // verify daily progress pop up page
            Expect("GO AD FREE");
            
            this.Tap<DailyProgress>();
            Expect("Today: 1.2 min");
            // The expected sentence is built from the current user's ProgressToday, capped at 100
            // by LimitMax, so it follows stored progress rather than a fixed number.
            Expect("Achieved " + Domain.User.Current.DailySeconds.ProgressToday.LimitMax(100).ToString().Unless("100").WithSuffix("% of ") + "your daily target.", false);
            Tap("Continue");

            Expect("GO AD FREE");
            // verify goal page display
            this.Tap<DailyProgress>();
            Expect("Today: 1.2 min");
            // Change Goal opens the goal picker with four levels; Continue closes it.
            Tap("Change Goal");
            Expect("Pick a goal");
            Expect("Casual");
            Expect("Regular");
            Expect("Serious");
            Expect("Champion");
            Tap("Continue");

            // skip one ad page
            Expect("GO AD FREE");
            SwipeCarousel(Direction.Right);
        }
    }
}
