/*
 * Goes through the first-launch onboarding: the intro carousel, self assessment and accent, then
 * the word assessment answered from PsudoUser's mock data. It continues with learning the first
 * word, the goal, the reminder and the knowledge overview. Each step waits for its heading before
 * tapping the button that leads to the next.
 */
using Zebble;
using System.Threading.Tasks;
using Domain;
using UI.Pages;
using UI.Modules;
using UI.Shared;
using System.Linq;

namespace UI.Tests
{
    class IntroPageTest : UITest
    {
        public override async Task Run()
        {
            // First time launch the app it will show the intro pages
           
            Expect("Improve your English\n4X faster!");
            SwipeCarousel(Direction.Right);

            Expect("Discover the most useful English word");
            SwipeCarousel(Direction.Right);

            Expect("Learn with joy");
            SwipeCarousel(Direction.Right);
            // No swipe for Never forget Page
            Expect("Never Forget");
            Tap("Get Started!");
            // Knowledge Self Assessment
            Expect("Your Level?");
            Delay(500);
            Tap("Fluent");
            Expect("Preferred Accent");
            Tap("Next");

            // WorduAssessment
            Expect("Assessment test");
            Tap("Begin the test");
            Expect("Do you know this word?");
            Tap("OK");

            // PsudoUser is mocked with Known and To learn words

            Tap(ById("KnownBox"));
            // The first card was already tapped as known, so the loop skips the first mock.
            // ToLearn maps to UnknownBox with a 350 ms wait, and any other choice to KnownBox with
            // 280 ms.
            foreach (var mock in PsudoUser.GetAssessmentData().Skip(1))
            {
                var tapLabel = (mock.Value == UserWordChoice.ToLearn ? "Unknown" : "Known") + "Box";
                Tap(ById(tapLabel), DiscoverPageTest.GetDelay(mock.Value));
            }
  
            Tap("Continue");
            // Assessment Review 
            Expect("You know about");
            Tap("Continue");
            // Will learn 
            Expect("Learn 'Stubborn'");
            Tap("Learn it");
            Expect("Translation");

            Tap("Skip");
            // The definition page renders in a web view, so the test waits for the HTML and adds a
            // second. It then calls the page's runCommand function with continue-command instead
            // of tapping a native button.
            await Definition.AwaitHtmlLoading();
            Delay(1000);
            this.Find<WebView>().EvaluateJavaScriptFunction("runCommand", "continue-command");

            Expect("Pick a goal");
            Tap("Continue");

            Expect("Reminder");
            Tap("Select");
            Expect("Best times to practice?");
            Tap("Next");

            Expect("Recommended learning range");
            Tap("Discover them!");

            // Opening the overview shows two hint pop-ups, each closed with OK.
            Tap("Overview >");
            Expect("Each row represents");
            Tap("OK");
            Expect("Gray means");
            Tap("OK");
        }
    }
}
