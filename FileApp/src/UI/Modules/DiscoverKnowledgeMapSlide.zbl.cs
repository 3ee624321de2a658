/*
 * A carousel slide that draws the image built by KnowledgemapGraph for one KnowledgeRange and
 * labels it with the range's bounds. It redraws when its item changes or when DiscoveryScope
 * raises StateChanged, and it unhooks both handlers in Dispose.
 */
using Zebble.Plugin;
using Domain;
namespace UI.Modules;


partial class DiscoverKnowledgeMapSlide : RecyclerCarouselSlide<KnowledgeRange>
{
    public SolveRioTextView RankTxt = new();
    public ImageView KnowledgeMapImage = new();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        ClipChildren = true;
        AutoFlash = false;

        RankTxt.Id = "RankTxt";
        RankTxt.Translate = true;

        KnowledgeMapImage.Id = "KnowledgeMapImage";

        await AddRange(new View[] { RankTxt, KnowledgeMapImage });
    }

    Domain.DiscoveryScope Scope => UI.Pages.Discover.Scope;

    /// <summary>
    /// Holds -1 when the scope has no current word, and that value is passed on to the graph
    /// builder.
    /// </summary>
    int CurrentWordRank => Scope.CurrentWord?.Rank ?? -1;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // Draws once before subscribing, so the slide has content even if no change event ever
        // follows.
        await LoadAsync();
        Item.Changed += Load;
        DiscoveryScope.StateChanged.Handle(LoadAsync);    
        this.Padding(left: 5);
    }

    /// <summary>
    /// A synchronous wrapper for Item.Changed; the load it starts is not awaited.
    /// </summary>
    void Load() => LoadAsync().RunInParallel();

    async Task LoadAsync()
    {
        var knowledgeMapGraph = new KnowledgemapGraph()
            .CreateBoxesGraphByWord(Item.Value, CurrentWordRank, ActualWidth);

        KnowledgeMapImage.ImageData(knowledgeMapGraph.ResultAsBinary);

        // Formats the bounds with group separators, so From 1000 and To 2000 give "Range 1,000 -
        // 2,000" in an English culture.
        RankTxt.Text = "Range " + Item.Value.From.ToString("N0") + " - " + Item.Value.To.ToString("N0");
    }

    public override void Dispose()
    {
        // Removing both handlers stops the static event from keeping and redrawing a disposed
        // slide.
        DiscoveryScope.StateChanged.RemoveHandler(LoadAsync);
        Item.Changed -= Load;
        base.Dispose();
    }
}
