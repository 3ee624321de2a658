/*
 * Builds a home-style layout: a nav bar padded by the top screen inset, then a sticky scroller
 * that holds a content-sized Body, with the drawer added to the page outside SafeArea.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI;

abstract class HomeNavBarPage : NavBarPage
{
	public readonly VStickyScroll Scroller = new();
	public readonly UI.Modules.MainDrawer Drawer = new();

	protected HomeNavBarPage() : base()
	{
		// Both SafeArea insets are switched off, so the top inset is applied by hand as nav-bar
		// padding in AddViews.
		SafeArea.Set(x => x.NoTopInset = true);
		SafeArea.Set(x => x.NoBottomInset = true);
	}

	protected override async Task AddViews()
	{
		await Add(SafeArea);
		await SafeArea.Add(NavBar.Padding(top: Device.Screen.SafeAreaInsets.Top));
		await SafeArea.Add(Scroller);
		await Scroller.Add(Body.Height(Length.AutoStrategy.Content));
		await Add(Drawer);
	}
}
