/*
 * Full-screen host for the shared MyWordListVM. Launch configures it with Back as its exit action,
 * and leaving the page reloads categories.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;

namespace VM.Pages;

class MyWordList : FullScreen
{
    public readonly MyWordListVM VM = The<MyWordListVM>();

    public static Task Launch(CustomWordList list, bool addWordsMode = false)
    => Forward<MyWordList>(x =>
    {
        x.VM.Configure(list, () => Back(), addWordsMode);
    });

    protected override void LeaveStarted() => Category.LoadCategories(false);
}
