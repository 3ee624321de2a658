/*
 * Builds a home-page section with a titled description above a single FantasyChatItemPreview,
 * which has a 15-unit bottom margin. It has no bindings or tap handlers, and Model is only
 * assigned, never read.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Domain;
using SolveRio.Abstractions.Resources;
using Zebble;
using Zebble.Mvvm;
using Olive;

/* Auto-generated */
[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Home/FantasyChatComponent.zbl")]
class FantasyChatComponent : Stack, ITemplate<VM.Pages.FantasyChatComponent>
{
    public VM.Pages.FantasyChatComponent Model = ViewModel.The<VM.Pages.FantasyChatComponent>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var __homePageTitle1 = new HomePageTitle { Text = "Fantasy Chat", Desc = "Practice with your favourite people with AI roleplay!" };
        var __fantasyChatItemPreview1 = new FantasyChatItemPreview().Set(x => x.Style.Margin.Bottom(15f));
        // The order of the arguments sets the order in which the title and preview appear.
        await AddRange(__homePageTitle1, __fantasyChatItemPreview1);
    }
}
