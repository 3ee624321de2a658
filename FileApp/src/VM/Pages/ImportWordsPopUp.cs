/*
 * Turns pasted text into words, adds the new matches to the user's learning list, then reports
 * what happened. TapUpload splits the text into candidate words and looks each one up. It drops
 * words the user already knows, then words for which Knowledge.Lacks is true. The rest go to the
 * learning list and the recent trackers. The messages collected along the way are shown in one
 * dialog after the pop-up closes, and that dialog can open the not-started list.
 */
using Olive;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VM.Pages
{
    class ImportWordsPopUp : ModalScreen
    {
        public readonly Bindable<string> Words = new Bindable<string>();

        public static Task Launch() => ShowPopUp<ImportWordsPopUp>(x => x.Words.Set(string.Empty));

        public async Task TapUpload()
        {
            // Commas become line breaks so both work as separators; for example "'cat',dog;"
            // followed by a line "dog" becomes cat, dog, dog, and Distinct reduces that to cat and
            // dog.
            var words = Words.Value.OrEmpty().Replace(",", "\n").ToLines().Trim()
                .Select(v => v.Trim(new[] { '\'', '\"', ';' })).Distinct().ToArray();

            // Empty input closes the pop-up without showing any dialog.
            if (words.None()) { await HidePopUp(); return; }

            var messages = new List<string>();

            messages.Add($"Your list contains {"unique word".ToCountString(words.Length)}.");

            // Texts with no match in the database give null and are dropped, so exist can be
            // shorter than words.
            var exist = words.Select(Domain.Words.ByText).ExceptNull().ToArray();

            // If only one word was entered and it did not match, the else branch runs and reports
            // zero matches.
            if (exist.None() && words.Length > 1) messages.Add("But none of them was in our list of the most useful English words.\n");
            else messages.Add($"We could find {"match".ToCountString(exist.Length)} in our database.\n");

            var known = exist.Where(x => UserSession.Knowledge.CertainlyIncludes(x)).ToArray();
            if (known.Any())
            {
                messages.Add($"{known.Length} {(known.IsSingle() ? "was" : "were")} ignored as you previously said you knew {(known.IsSingle() ? "it." : "them.")}");
                // Known words are removed here so they are not checked or counted again in the
                // next step.
                exist = exist.Except(known).ToArray();
            }

            var existingIgnored = exist.Where(UserSession.Knowledge.Lacks).ToArray();
            if (existingIgnored.Any())
            {
                messages.Add($"{existingIgnored.Length} {(existingIgnored.IsSingle() ? "was" : "were")} ignored as {(existingIgnored.IsSingle() ? "it was" : "they were")} already in your list.");
                exist = exist.Except(existingIgnored).ToArray();
            }

            foreach (var word in exist)
            {
                // Progress only gets words for which AddToLearn returns true, while Discovered
                // gets every remaining word.
                if (UserSession.Knowledge.AddToLearn(word))
                    Recently.Progress.Add(word);

                Recently.Discovered.Add(word);
            }

            if (exist.Any()) messages.Add($"Added {"word".ToCountString(exist.Length)} to your \"To Learn\" list.");

            await TapClose();

            // The pop-up is already closed at this point; choosing See List opens the words
            // StartLater returns, titled "Not started".
            if (Dialogs.Decide<bool>("Matching result", messages.ToString(" "), new KeyValuePair<string, bool>("Close", false), new KeyValuePair<string, bool>("See List", true)))
                await WordsList.LaunchByUserLearning(new WordList("Not started", Domain.Knowledge.StartLater().Select(x => x.Word).ToArray()));
        }

        public Task TapClose() => HidePopUp();
    }
}
