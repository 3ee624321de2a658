/*
 * Lists the challenges of the current scope as ChallengeView cards under the scope's image, with
 * the scope name as the title. Subscribing plus one immediate call in OnInitializing make the list
 * follow the current scope and every later change.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using SolveRio;
using Zebble;

[CacheView]
[Olive.EscapeGCop("Auto-generated")]
partial class ContextChallenges : ScrollableNavBarPage, ITemplate<VM.Pages.ContextChallenges>
{
    /// <summary>
    /// Token of the latest scope change; a rebuild that finds a newer token abandons itself.
    /// </summary>
    Guid SourceVersion;

    public VM.Pages.ContextChallenges Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ContextChallenges>();
    public Stack ChallengeContainer = new Stack();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        NavBar.Bind("Title", () => Model.Scope, a => a.Name);

        this.Bind("BackgroundColor", () => SolveRioColors.Shade1);

        var imageContainer = new Stack().Set(x => x.Style.Margin.Bottom = -30);

        var image = new SolveRioImage
        {
            Wiggle = true
        }.Bind("Path", () => Model.Scope, x => x.ImageUrl())
            .Set(x => x.Style.Height = new Length.BindingLengthRequest(Width, a => a * 0.65f));

        ChallengeContainer.Id = "ChallengeContainer";
        ChallengeContainer.Set(x => x.Style.Padding(null, 20, 0));

        await imageContainer.Add(image);

        await Body.AddRange(new View[] { imageContainer, ChallengeContainer });
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        Model.Scope.Changed += ScopeChangedVoid;
        ScopeChangedVoid();
    }

    public override void Dispose()
    {
        Model.Scope.Changed -= ScopeChangedVoid;
        base.Dispose();
    }

    /// <summary>
    /// Fire-and-forget so the handler fits the Changed event; the returned task is not awaited.
    /// </summary>
    void ScopeChangedVoid() => ScopeChanged().ConfigureAwait(false);

    Task ScopeChanged()
    {
        var version = SourceVersion = Guid.NewGuid();

        return UIWorkBatch.Run(async () =>
        {
            while (Page != Nav.CurrentPage && !IsDisposing) await Task.Delay(50);

            // If the scope changed again during the wait, this call stops, so a stale scope's
            // challenges are not added.
            if (SourceVersion != version) return;

            await ChallengeContainer.ClearChildren();

            foreach (var c in Model.Scope.Value.Challenges)
                await ChallengeContainer.Add(new ChallengeView { Item = c });

            ChallengeContainer.LayoutChildren();
        });
    }

    public override Task OnBackTapped() => Model.TapBack();
}
