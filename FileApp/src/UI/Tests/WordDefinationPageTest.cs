/*
 * Opens the practice page and checks that the word returned by GetWordToPractice(4) is shown. It
 * then expects the lookup button to open the definition page.
 */
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class WordDefinationPageTest : UITest
    {
        public override async Task Run()
        {
            await Practice.Launch();

            var wordToPractice = GetWordToPractice(4);
            Expect(expected: wordToPractice.Text);
            Tap(ById("LookupButton"), delay: 100);
            Assert("Current page should be definition", () => Nav.CurrentPage is Definition);
        }
    }
}
