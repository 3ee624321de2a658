/*
 * Defines three tab types. The menu tab shows the main menu on tap instead of navigating, and the
 * discover tab also counts as selected when the Discover page is open.
 */
namespace UI.Modules;

using Zebble;

class MenuTab : SolveRioTab
{ 
    protected override Task HandleTapped() => MainMenuLauncher<MainMenu>.Current.Show();
}

class ProfileTab : SolveRioTab<UI.Pages.MyAccount>
{
}

class DiscoverSelectTab : SolveRioTab<UI.Pages.DiscoverSelect>
{ 
    protected override bool NavigatedToMe(Type type)
    {
        if (base.NavigatedToMe(type)) return true;
        return type == typeof(UI.Pages.Discover);
    }
}
