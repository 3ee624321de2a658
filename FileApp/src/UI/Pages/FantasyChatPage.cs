/*
 * Shows a chat for the view model's person and quote. The nav bar title follows the person's name,
 * and a share icon shares the current chat's text. Each navigation start swaps in a fresh chat
 * module on the UI thread. Back hides the pop-up instead when the page is shown as one.
 */
using UI.Modules;
using VM.Pages;
using Zebble;

namespace UI.Pages;

class FantasyChatPage : NavBarPage, ITemplate<VM.Pages.FantasyChatPage>
{
    public readonly VM.Pages.FantasyChatPage Model = ViewModel.The<VM.Pages.FantasyChatPage>();
    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        await NavBar.Right.Add(new ShareIcon().On(x => x.Tapped, ShareTapped));
        NavBar.Bind("Title", () => Model.Person, x => x?.Name);
    }

    FantasyChatModule CurrentChat;

    protected override bool ShouldAddBack() => true;

    public override Task OnBackTapped()
    {
        if ((bool)Model.ShownAsPopUp) return ViewModel.HidePopUp();
        return base.OnBackTapped();
    }

    protected override async Task OnNavigationStarted()
    {
        await base.OnNavigationStarted();
         
        await Thread.UI.Run(async () =>
        {
            // Removing the previous module first keeps a single chat in the body across repeated
            // navigations.
            if (CurrentChat != null) await CurrentChat.RemoveSelf();
            CurrentChat = new FantasyChatModule(Model.Person, Model.Quote);
            await Body.Add(CurrentChat);
        });
    }

    protected Task ShareTapped() => Device.Sharing.Share(CurrentChat.GetShareString(), "SolveRio Chat", "https://www.app.example/");
}
