/*
 * Home-page section showing a "Scenarios" title over a preview of items from the scenario
 * category.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Domain;
using Olive;

[CacheView, Css.SourceCode("Views/Home/ScenariosListComponent.zbl"), EscapeGCop("Auto-generated")]
class ScenariosListComponent : Stack, ITemplate<VM.Pages.ScenariosListComponent>
{
    public VM.Pages.ScenariosListComponent Model = ViewModel.The<VM.Pages.ScenariosListComponent>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var title = new HomePageTitle { Text = "Scenarios", Desc = "Practice using words in different real-life situations." };
        // CategoryType.Scenario limits the preview to scenario items.
        var preview = new ScenariosListItemPreview { Type = CategoryType.Scenario };
        await this.AddRange(new View[] { title, preview });
    }
}
