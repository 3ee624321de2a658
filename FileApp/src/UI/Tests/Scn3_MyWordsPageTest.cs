/*
 * Opens the search from the add words sheet and checks suggestions for partial words and the
 * two-character minimum. It then adds Hopeful as already known after viewing its definition.
 */
using System;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class Scn3_MyWordsPageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for the add words page Search input
            await MyAccount.Launch();
            Tap(ById("MyWords"));
            Expect("My Words");

            Tap(ById("AddButton"));
            Expect("Add words");
            Expect("How do you want to add new words to your learning list?");
            Expect("Upload my list");
            Expect("Search for a word");
            Tap("Search for a word");

            Expect("Search");
            TypeIn("SearchInput", "appl");
            Expect("Apple");
            Expect("Apply");
            TypeIn("SearchInput", "gol");
            Expect("Golf");
            Expect("Gold");
            // A single character shows the minimum length hint instead of results.
            TypeIn("SearchInput", "g");
            Expect("Min 2 characters...");
            TypeIn("SearchInput", "Hope");
            Tap("Hopeful");
            Expect("Believing that something you want will happen");

            Tap(ById("AlreadyKnew"));
        }
    }
}
