#if DEBUG

using System.Threading.Tasks;

namespace UI.Tests
{
    public class AddWords_MyWordsPageTest : UITest
    {
        public override async Task Run()
        {
            await UI.Pages.MyAccount.Launch();

            Tap(ById("MyWords"));
            Expect("My Words");

            Tap(ById("AddButton"));

            Expect("Add words");
            Expect("How do you want to add new words to your learning list?");
            Expect("Search for a word");
            Expect("Upload my list");

            Tap("Upload my list");
            Expect("Paste your words");
            Expect("Copy and paste your word list here, separated by comma or line.");

            Tap(ById("Close"));

            Tap(ById("AddButton"));
            Tap("Upload my list");
            TypeIn("txtList", "center,effect,orange,remedy,chance");
            Tap("Add");

            Expect("Matching result");
            Expect("Your list contains 5 unique words. We could match 4 in our database.");
            Tap("OK");
        }
    }
}

#endif
