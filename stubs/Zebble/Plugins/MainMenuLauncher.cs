// Stand-in for the main-menu plug-in: a launcher over the whole screen that shows a side menu (TMenu) with
// a dimmed overlay behind it, and hides it again.
using System.Threading.Tasks;

namespace Zebble
{
    public class MainMenuLauncher<TMenu> : Canvas where TMenu : View, new()
    {
        /// <summary>The launcher set up last: the one that shows the menu.</summary>
        public static MainMenuLauncher<TMenu> Current { get; private set; }

        /// <summary>The dimmed backdrop behind the menu.</summary>
        public readonly Canvas Overlay = new();

        /// <summary>The menu, made the first time it is shown.</summary>
        public TMenu Menu { get; private set; }

        public float MenuWidth { get; set; } = 300;

        /// <summary>Puts this launcher, hidden, over the screen in place of the one set up before.</summary>
        public async Task Setup()
        {
            var previous = Current;
            Current = this;
            if (previous != null && previous != this) await previous.RemoveSelf();
            Ignored = true;
            if (Root != null && parent != Root) await Root.Add(this);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Overlay);
        }

        public virtual async Task Show()
        {
            if (Menu is null)
            {
                Menu = new TMenu();
                Menu.Width(MenuWidth);
                await Add(Menu);
            }

            Ignored = false;
            await BringToFront();
        }

        public Task HideMenu()
        {
            Ignored = true;
            return Task.CompletedTask;
        }
    }
}
