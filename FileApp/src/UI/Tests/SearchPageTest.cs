/*
 * Runs the same search checks from the search tab: suggestions for partial input, the
 * two-character minimum, and marking Hopeful as Knew from its definition.
 */
using System;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class SearchPageTest : UITest
    {
        public override async Task Run()
        {
            await MyAccount.Launch();

            // Account needs to be premium in order to use below features
            Tap(ById("SearchTab"));

            TypeIn("SearchInput", "appl");
            Expect("Apple");
            Expect("Apply");
            TypeIn("SearchInput", "gol");
            Expect("Golf");
            Expect("Gold");
            TypeIn("SearchInput", "g");
            Expect("Min 2 characters...");
            TypeIn("SearchInput", "Hope");

            Tap("Hopeful");
            Expect("Believing that something you want will happen");

            Tap("Knew");


        }
    }
}
