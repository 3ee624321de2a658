/*
 * Builds a cached page whose nav bar title tracks the shared view model's Title, with a
 * favorites-picking module, fed the view model's PickFavorites, placed in a spacer in the body.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

[CacheView]
[Olive.EscapeGCop("Auto-generated")]
[SourceCode("Views/Discover/PickFavoritesPage.zbl")]
internal class PickFavoritesPage : NavBarPage, ITemplate<VM.Pages.PickFavoritesPage>, ITemplate
{
    public VM.Pages.PickFavoritesPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.PickFavoritesPage>();

    protected override async Task InitializeFromMarkup()
    {
        // The base initialization is awaited before NavBar and Body are used.
        await base.InitializeFromMarkup();
        this.Set(x => x.NavBar.Bind("Title", () => Model.Title));
        var spacer = new MatchedHSpacer();
        await spacer.Add(new UI.Modules.PickFavorites { Model = Model.PickFavorites });
        await Body.Add(spacer);
    }
}
