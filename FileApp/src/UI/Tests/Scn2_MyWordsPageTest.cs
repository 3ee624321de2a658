/*
 * Uploads word lists from My Words, first a nonsense word that must match nothing. It then uploads
 * three real words separated by commas, which must all match and appear in the list. After OK the
 * add words sheet is opened again for the second upload.
 */
using System;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class Scn2_MyWordsPageTest : UITest
    {
        public override async Task Run()
        {
            // this test case is for the add words page Upload account
            await MyAccount.Launch();

            Tap(ById("MyWords"));
            Expect("My Words");

            Tap(ById("AddButton"));
            Expect("Add words");
            Expect("How do you want to add new words to your learning list?");
            Expect("Upload my list");
            Expect("Search for a word");
            Tap("Upload my list");

            Expect("Paste your words");
            Expect("Copy and paste your word list here, separated by comma or line.");
            // Negative test case - unmatch words
            TypeIn("txtList", "blablabla");
            // One unknown word gives 1 unique word and 0 matches.
            Tap("Add");

            Expect("Matching result");
            // The expected text must match the screen exactly, with the capital "We" of the
            // positive message.
            Expect("Your list contains 1 unique words. We could match 0 in our database.");
            Tap("OK");

            // Positive test
            Tap(ById("AddButton"));
            Expect("Add words");
            Expect("How do you want to add new words to your learning list?");
            Expect("Upload my list");
            Expect("Search for a word");
            Tap("Upload my list");

            Expect("Paste your words");
            Expect("Copy and paste your word list here, separated by comma or line.");
            // Commas separate the entries, so this list counts as three unique words.
            TypeIn("txtList", "Girl, Boy, Cherry");
            Tap("Add");

            Expect("Matching result");
            Expect("Your list contains 3 unique words. We could match 3 in our database.");
            Tap("OK");
            
            // After OK the matched words show up in My Words.
            Expect("Girl");
            Expect("Boy");
            Expect("Cherry");

        }
    }
}
