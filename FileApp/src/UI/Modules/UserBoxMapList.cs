namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Zebble;

/// <summary>
/// The learner's knowledge map of all words, in order of rank: one box map per range of 100 words,
/// each under its title. Tapping a map opens the discovery of that range.
/// </summary>
class UserBoxMapList : Stack
{
    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        var ranges = UserSession.Current.KnowledgeMap(Domain.Words.AllWords().OrderBy(x => x.Rank));

        foreach (var range in ranges)
        {
            var map = new ImageView().Margin(bottom: 15).On(x => x.Tapped, () => VM.Pages.Discover.Launch(range));
            await AddRange(new View[] { new Bold { Text = range.Title() }.Margin(bottom: 5), map });

            // Drawn once the map is shown, since its width is only known after layout.
            await map.WhenShown(() => map.ImageData = new KnowledgemapGraph().CreateBoxesGraphByWord(range, -1, map.ActualWidth).ResultAsBinary);
        }
    }
}
