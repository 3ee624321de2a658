/*
 * Page templates with a nav bar, a scrolling body and tabs below it. Layout positions are bound to
 * the safe area padding, the nav bar background height and the tab height, so they update when any
 * of these change. The page is capped at a maximum width by padding, recomputed after a debounced
 * width change. An upgrade button is placed in the nav bar unless a text view is already on its
 * right.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using System.Linq;
using UI.Modules;
using Zebble;

namespace UI.Templates
{
    public class Default : NavBarTabsPage<MainTabs>
    {
        public readonly SafeArea SafeAreaContainer = new SafeArea { WithBorder = true };

        /// <summary>
        /// Forwards navigation start and completion to the two virtual hooks. It is released in
        /// Dispose.
        /// </summary>
        private NavigatingEventRaiser Raiser;

        public Default()
        {
            Raiser = new NavigatingEventRaiser(this, OnNavigationStarted, OnNavigationCompleted);
        }

        protected async override Task AddViews()
        {
            await Add(SafeAreaContainer);
            await SafeAreaContainer.Add(NavBar);
            await SafeAreaContainer.Add(BodyScroller);
            await BodyScroller.Add(Body);
        }

        protected new static User User => UserSession.Current;

        public async override Task OnInitializing()
        {
            await SetPseudoCssState("dark", Session.IsDark);
            CorrectRootWidth();
            await base.OnInitializing();

            NavBarBackground.ZIndex = -100; // Should not block clicks

            await WhenShownOrPageRevisited(OnShownEachTime);
            Page.Width.Changed.Handle(OnChangePageWidth);

            await WhenShown(() => new MenuDisplayer().Setup());
        }

        public async override Task OnInitialized()
        {
            await base.OnInitialized();

            // This returns early when the right side holds any TextView at any depth, which also
            // skips the title translation below.
            if (NavBar.Right.AllChildren<TextView>().Any()) return; // Do not add upgrade button

            if (CanShowUpgradeButton)
            {
                // By default the upgrade button goes to the left when the right side already has
                // children, and to the right otherwise. A non-null flag overrides this: true means
                // right and false means left.
                var host = NavBar.Right.AllChildren.Any() ? NavBar.Left : NavBar.Right;
                if (UpgradeButtonSideFlag.HasValue)
                    host = UpgradeButtonSideFlag.Value ? NavBar.Right : NavBar.Left;

                if (UpgradeButtonAddAtIndex.HasValue)
                    await host.AddAt(UpgradeButtonAddAtIndex.Value, new UpgradeButton());
                else
                    await host.Add(new UpgradeButton());
            }

            NavBar.Title.Translate();
        }

        protected virtual bool CanShowUpgradeButton => true;
        protected virtual bool ShowDailyProgress() => false;
        /// <summary>
        /// Null keeps the choice based on which side already has children.
        /// </summary>
        protected virtual bool? UpgradeButtonSideFlag => null;
        protected virtual int? UpgradeButtonAddAtIndex => null;

        async Task OnShownEachTime()
        {
            await NavBarBackground.SendToBack();
            await NavBar.Title.SendToBack();
        }

        /// <summary>
        /// This is static, so a width change on any Default page supersedes a pending correction
        /// from any other.
        /// </summary>
        static DateTime OnChangePageWidthDT;

        async Task OnChangePageWidth()
        {
            // For example, changes at 0 ms and 60 ms store two stamps. When the first delay ends,
            // the stored stamp is the second one, so only the last change corrects the width.
            var dt = OnChangePageWidthDT = LocalTime.Now;
            await Task.Delay(100); // Debounce
            if (OnChangePageWidthDT == dt)
                CorrectRootWidth();
        }

        protected void CorrectRootWidth(float maxWidth = 800f)
        {
            // At width 1000 the padding is (1000 − 800) / 2 = 100. At width 600 it is 0.
            var padding = Page.ActualWidth > maxWidth ? (Page.ActualWidth - maxWidth) / 2f : 0f;
            Page.Padding(null, padding);
        }

        public async override Task OnPreRender()
        {
            CorrectRootWidth();
            await base.OnPreRender();

            Height.BindTo(Root.Height);

            // The body starts under the top inset and the nav bar, for example 20 + 50 = 70.
            BodyScroller.Y.BindTo(
                SafeAreaContainer.Padding.Top,
                NavBarBackground.Height,
                lens => lens.Sum());

            if (NavBar.Left.CurrentChildren.Any())
                NavBar.CssClass += " with-back-button";

            // Polls every 50 ms until Tabs exists, because the height binding below reads
            // Tabs.Height.
            while (Tabs == null)
                await Task.Delay(50.Milliseconds());

            // The first value minus the rest: for example 800 − 20 − 30 − 50 − 60 = 640.
            BodyScroller.Height
                .BindTo(SafeAreaContainer.Height,
                        SafeAreaContainer.Padding.Top,
                        SafeAreaContainer.Padding.Bottom,
                        NavBarBackground.Height,
                        Tabs.Height,
                        lens => lens[0] - lens.Skip(1).Sum());

            // Places the tabs directly under the body, for example 70 + 640 = 710.
            Tabs.Y.BindTo(BodyScroller.Y, BodyScroller.Height, lens => lens.Sum());
        }

        protected async override Task AddBackOrMenu()
        {
            // With no navigation history, nothing is added: neither a back button nor a menu.
            if (Zebble.Nav.CanGoBack()) await base.AddBackOrMenu();
        }

        protected override View CreateBackButton() => new ImageView
        {
            CssClass = "back",
            Id = "BackIcon"
        };

        protected override bool ShowTabsAtTheTop() => false;

        protected virtual Task OnNavigationStarted() => Task.CompletedTask;
        protected virtual Task OnNavigationCompleted() => Task.CompletedTask;

        public override void Dispose()
        {
            // The null check and reset make a repeated Dispose harmless.
            Raiser?.Dispose();
            Raiser = null;
            base.Dispose();
        }

        protected override View Wrapper => SafeAreaContainer;

        public override Color BackgroundColor
        {
            get => base.BackgroundColor;
            // The colour is also copied to the safe area, which is the page's Wrapper.
            set => SafeAreaContainer.BackgroundColor = base.BackgroundColor = value;
        }
    }
}
