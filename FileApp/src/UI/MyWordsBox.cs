namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;

/// <summary>
/// A box of words of one kind on the profile pages: a coloured dot and the number of words, above
/// the name of the kind. Its id (Knew, Due, ...) picks its colours in the styles.
/// </summary>
class MyWordsBox : Stack
{
    readonly Row CircleNumberWrapper = new Row().Id("CircleNumberWrapper");
    readonly Canvas CircleIcon = new Canvas().Id("CircleIcon");
    readonly TextView NumberText = new TextView().Id("NumberText");
    readonly TextView NameText = new TextView().Id("NameText");

    public string Name { set => NameText.Text = value; }

    public int Number { set => NumberText.Text = value.ToString(); }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await CircleNumberWrapper.AddRange(new View[] { CircleIcon, NumberText });
        await AddRange(new View[] { CircleNumberWrapper, NameText });
    }
}
