/*
 * Adds bottom tabs to the safe area and a main drawer to the page after the base nav bar layout;
 * the constructor turns off the safe area's bottom inset.
 */
namespace UI
{
    using System.Threading.Tasks;
    using Zebble;

    internal abstract class NavBarPageWithTabs : NavBarPage
    {
        public readonly Modules.BottomTabs Tabs = new();
        public readonly Modules.MainDrawer Drawer = new();

        public NavBarPageWithTabs() => SafeArea.Set(x => x.NoBottomInset = true);

        protected override async Task AddViews()
        {
            await base.AddViews();
            await SafeArea.Add(Tabs);
            await Add(Drawer);
        }
    }
}
