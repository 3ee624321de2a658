/*
 * Shows a header above either a "Nothing here." message or a word carousel. UpdateDataSource
 * snapshots the items into an array and starts the carousel update without awaiting it. It then
 * hides the carousel when the array is empty, and hides the message otherwise.
 */
using Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

class WordCardsReel : Stack
{
    Learning[] Source;

    public Regular Header = new Regular().Id("Header").TextAlignment(Alignment.Centre);
    readonly Regular Empty = new Regular().Text("Nothing here.").TextAlignment(Alignment.Centre);

    public WordCardsCarousel Carousel = new WordCardsCarousel();

    public string Title { set => Header.Text = value; }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(Header, render: false);
        await Add(Empty, render: false);
        await Add(Carousel, render: false);
    }

    internal async Task UpdateDataSource(IEnumerable<Learning> items)
    {
        Source = items.ToArray();

        Carousel.UpdateDataSource(Source).RunInParallel();
        await Carousel.IgnoredAsync(Source.None());
        await Empty.IgnoredAsync(Source.Any());
    }
}
