namespace UI
{
    using System.Threading.Tasks;
    using Zebble;

    /// <summary>
    /// Scrolling navigation bar page with bottom tabs.
    /// </summary>
    internal abstract class ScrollableNavBarPageWithTabs : ScrollableNavBarPage
    {
        public readonly Modules.BottomTabs Tabs = new();
        /// <summary>
        /// This field hides the inherited Drawer, so the base layout adds one drawer and this class
        /// adds another.
        /// </summary>
        public readonly Modules.MainDrawer Drawer = new();

        /// <summary>
        /// Bottom inset is removed because the tabs occupy the bottom edge.
        /// </summary>
        public ScrollableNavBarPageWithTabs() => SafeArea.Set(x => x.NoBottomInset = true);

        protected override async Task AddViews()
        {
            await base.AddViews();
            await SafeArea.Add(Tabs);
            await Add(Drawer);
        }
    }
}
