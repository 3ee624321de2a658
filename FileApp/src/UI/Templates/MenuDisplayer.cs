/*
 * Slide-in main menu covering the whole screen, with the menu at 80 percent of the root width,
 * below the top safe-area inset, over a faint black overlay.
 */
using Olive;
using System;
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using Zebble;
using Zebble.Device;

namespace UI.Templates
{
	class MenuDisplayer : MainMenuLauncher<MainMenu>
	{
		public MenuDisplayer() => this.Size(100.Percent()).X(0).Absolute();

		public override async Task OnInitializing()
		{
			MenuWidth = Zebble.View.Root.ActualWidth * 0.8f;

			Padding.Top.Set(Device.Screen.SafeAreaInsets.Top);

			Overlay.Size(100.Percent())
				.Opacity(0.1f)
				.Background(SolveRioColors.Black);

			await base.OnInitializing();
		}

		public override async Task Show()
		{
			Menu?.RefreshStyles(true);

			await base.Show();
		}
	}
}
