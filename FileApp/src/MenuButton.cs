/*
 * Shows the main-menu icon; tapping it opens the current MainMenu.
 */
using System;
using System.Threading.Tasks;
using UI.Modules;
using Zebble;
using Domain;
using UI;

class MenuButton : ImageView
{
    public bool Light;

    public MenuButton() => Tapped.Handle(HandleTapped);

    Task HandleTapped() => MainMenuLauncher<MainMenu>.Current.Show();

    public override async Task OnInitializing()
    {
        // Takes the white or black icon from the theme; Light then forces white. Set before base
        // initialization.
        this.Id("Menu").Width(35).Path(UIContext.WhetherTheme(path: "Images/Icons/white/menu.png", fallback: "Images/Icons/black/menu.png"));
        
        if (Light)
            this.Path("Images/Icons/white/menu.png");
        await base.OnInitializing();
    }
}
