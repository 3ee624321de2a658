/*
 * Opens My Words, selects Due today, opens the add words sheet, checks its two options and closes
 * it.
 */
using System;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class Scn1_MyWordsPageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for the add words page close button
            await MyAccount.Launch();
            Tap(ById("MyWords"));
            Expect("My Words");
            Tap("Due today");

            Tap(ById("AddButton"));
            Expect("Add words");
            Expect("How do you want to add new words to your learning list?");
            Expect("Upload my list");
            Expect("Search for a word");

            Tap(ById("Close"));
        }
    }
}
