/*
 * Opens My Words from My Account and checks its four sections and their sample words. It then
 * opens the word Be from Due today and checks its detail view before closing it.
 */
using System;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class MyWordsPageTest : UITest
    {
        public override async Task Run()
        {
            await MyAccount.Launch();
            Tap(ById("MyWords"));
            Expect("My Words");

            // Account needs to be in premium subscription
            // The test needs to run in the sequence for count
            Expect("Due today");
            Expect("Be");
            Expect("You");

            Expect("Due later");
            Expect("Be");
            Expect("You");

            Expect("Recently discovered");
            Expect("Be");
            Expect("You");

            Expect("Recently reviewed");
            Expect("Decline");
            Expect("Spoon");

            Expect("Missing data?");
            Tap("Due today");
            Expect("Be");

            // Tapping Be opens its detail, showing rank #1, a definition and the To learn and Knew
            // buttons.
            Tap("Be");
            Expect("Be");
            Expect("#1");
            Expect("All examples");
            Expect("To exist; to be present.");
            Expect("To learn");
            Expect("Knew");

            Tap(ById("Close"));
            
        }
    }
}
