/*
 * Opens the knowledge map from My Account, checks the six word ranges, and answers the Range 1K
 * assessment with PsudoUser's mock choices until 20 cards are done.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class KnowledgeMapTest : UITest
    {
        public override async Task Run()
        {
            await MyAccount.Launch();

            Tap(ById("KnowledgeMap"));
            Expect("Word Ranges");

            Expect("Range 1K");
            Expect("Range 2K");
            Expect("Range 3K");
            Expect("Range 4K");
            Expect("Range 5K");
            Expect("Range 6K");
            Tap("Range 1K");
            Expect("top 1000");

            // skipping 1st one 
            var count = 0;
            var testData = PsudoUser.GetAssessmentData();
            // The first mock is skipped, and after the 20th answer Continue is tapped and the loop
            // stops, so later mocks are never used.
            foreach (var mock in testData.Skip(1))
            {
                var tapLabel = (mock.Value == UserWordChoice.ToLearn ? "Unknown" : "Known") + "Box";
                Tap(ById(tapLabel), DiscoverPageTest.GetDelay(mock.Value));
                count++;
                if (count == 20)
                {
                    Tap("Continue");
                    break;
                }
            }
            // Well Done! is expected on the page reached after Continue.
            Expect("Well Done!");
            Tap("Enough");
        }
    }
}
