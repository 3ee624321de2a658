/*
 * Full-screen page for appending typed words to an existing custom word list. Launch stores the
 * list and clears the input. Saving appends the text after a comma, queues uncertain senses for
 * learning and replaces the user's stored copy. It also refreshes a WordsList page on top of the
 * navigation stack, then goes back.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Mvvm;
using Olive;

namespace VM.Pages;

class ImportMyWordList : FullScreen
{
    CustomWordList List;
    public readonly TwoWayBindable<string> Words = new();

    public static Task Launch(CustomWordList list)
        => ViewModel.Forward<ImportMyWordList>(x =>
        {
            x.List = list;
            x.Words.Set("");
        });

    public Task TapCancel() => ViewModel.Back();

    public async Task TapSave()
    {
        List.WordsText += "," + Words.Value;

        List.WordsSense.Values.Where(UserSession.Knowledge.IsUncertain).Do(x => UserSession.Knowledge.AddToLearn(x));
        // Removing by ID before adding keeps one stored entry per list ID.
        UserSession.Current.CustomSenseLists.RemoveWhere(x => x.ID == List.ID);
        UserSession.Current.CustomSenseLists.Add(List);

        if (ViewModel.Stack.Peek() is WordsList list)
        {
            list.List.Set(List);
            list.LastSearch.Set("");
        }

        await ViewModel.Back();
    }
}
