namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Zebble;

/// <summary>
/// Discovery progress in the ideal word range: its title, the share of it uncovered and a button
/// that discovers more of it.
/// </summary>
public class DiscoveryStatus : Stack
{
    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var range = WordRangeKnowledge.Ideal;
        var row = new Row();
        await row.AddRange(new TextView { CssClass = "discover-range-txt", Text = range.ShortTitle() },
            new TextView { CssClass = "discover-percentage-txt", Text = range.UncoveredPercentage() });
        await AddRange(row, new TextView { CssClass = "discover-uncovered-txt", Text = "uncovered" },
            new PrimaryButton { Id = "btnDiscoverContinue", Text = "Continue" }.On(x => x.Tapped, () => UI.Pages.SelfAssessment.LaunchDiscovery(range)));
    }
}
