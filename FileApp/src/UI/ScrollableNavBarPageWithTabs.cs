/*
 * Appends bottom tabs after the scroller inside the safe area, whose bottom inset the constructor
 * turns off.
 */
namespace UI
{
    using System.Threading.Tasks;
    using Zebble;

    internal abstract class ScrollableNavBarPageWithTabs : ScrollableNavBarPage
    {
        public readonly Modules.BottomTabs Tabs = new();

        public ScrollableNavBarPageWithTabs() => SafeArea.Set(x => x.NoBottomInset = true);

        protected override async Task AddViews()
        {
            await base.AddViews();
            // The drawer is added by the base layout.
            await SafeArea.Add(Tabs);
        }
    }
}
