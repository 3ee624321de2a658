/*
 * Builds its own layout instead of the base one: the safe area holds the nav bar and then a sticky
 * scroller wrapping the body, with a drawer added last.
 */
namespace UI
{
    using System.Threading.Tasks;

    internal abstract class ScrollableNavBarPage : NavBarPage
    {
        public readonly VStickyScroll Scroller = new();
        public readonly Modules.MainDrawer Drawer = new();

        protected override async Task AddViews()
        {
            await Add(SafeArea);
            await SafeArea.Add(NavBar);
            await SafeArea.Add(Scroller);

            await Scroller.Add(Body.Height(0));
            await Add(Drawer);
        }
    }
}
