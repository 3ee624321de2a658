/*
 * Base tab for the main tab bar. A tap highlights the tab, stops any pronunciation and then runs
 * the subclass's HandleTapped, while navigation events and each pre-render keep IsSelected in line
 * with the current page. A change to IsSelected updates Selected, the opacity and the icon. The
 * generic subclass ties a tab to one page type and navigates there on tap.
 */
using UI;
using Zebble;
using Olive;
using static Olive.OliveExtensions;
using Domain;
using UI.Modules;
using System.Linq;
using System.Threading.Tasks;
using System;

namespace Zebble
{
    public abstract class SolveRioTab : Tabs.Tab
    {
        protected abstract Task HandleTapped();

        public string IconName { get; set; }

        public Olive.Bindable<bool> IsSelected { get; } = new();

        public SolveRioTab() : base("") => Label.Translate();

        public string Text { set => Label.Text = value; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            this.On(x => x.Tapped, OnTapped);
            // The starting selection comes from the "active" CSS state once the tab is shown.
            await WhenShown(() => IsSelected.Set(PseudoCssState == "active"));

            // Also reapplied when the UI refreshes, so a theme change switches the icon colour.
            Domain.Session.RefreshedUI.HandleWith(OnSelectedChanged);
            IsSelected.Changed += OnSelectedChanged;

            // Removed in Dispose, so a disposed tab stops reacting to navigation.
            Nav.Navigating.Handle(OnNavigated);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            if (NavigatedToMe(Nav.CurrentPage.GetType()))
                IsSelected.Set(true);
        }

        public override void Dispose()
        {
            Nav.Navigating.RemoveHandler(OnNavigated);
            base.Dispose();
        }

        void OnSelectedChanged()
        {
            // Skipped while disposing, so a tab being torn down gets no view changes.
            if (IsDisposing) return;
            Selected = IsSelected.Value;
            Opacity = Selected ? 1f : 0.7f;

            // For example, IconName "home" selected in dark mode gives
            // "Images/Icons/white/home-focus.png", while "menu" never gets the focus suffix.
            this.Icon.Path = "Images/Icons/" + (Domain.Session.IsDark ? "white" : "black") + "/"
                + IconName + "-focus".OnlyWhen(Selected).Unless(IconName == "menu") + ".png";
        }

        async Task OnNavigated(NavigationEventArgs args)
        {
            // Highlights only when navigation lands on this tab's own page and the page type is
            // one this tab claims.
            if (Page == args.To && NavigatedToMe(args.To.GetType()))
                Highlight();
        }

        void Highlight()
        {
            // For tabs other than the menu tab, every other selected tab in the same MainTabs is
            // cleared in one UI batch, so only this one stays highlighted. The menu tab selects
            // itself without clearing the others.
            if (GetType() != typeof(MenuTab))
            {
                UIWorkBatch.RunSync(() =>
                {
                    var parent = FindParent<MainTabs>();
                    if (parent != null)
                        parent.GetTabs().OfType<SolveRioTab>()
                            .Except(this).Where(x => x.IsSelected.Value).Do(t => t.IsSelected.Set(false));

                    if (!IsSelected.Value) IsSelected.Set(true);
                });
                return;
            }

            if (!IsSelected.Value) IsSelected.Set(true);
        }

        /// <summary>
        /// Subclasses can override this to claim other page types.
        /// </summary>
        protected virtual bool NavigatedToMe(Type type) => type == TargetPageType;

        protected async Task OnTapped()
        {
            Highlight();
            await Domain.Pronouncer.Stop();
            await HandleTapped();
        }

        protected Task NavForwardOrGo<TPage>(object navParams, PageTransition transition = PageTransition.CrossFade)
                                                            where TPage : Page, new()
        {
            if (UseNavForward) return Nav.Forward<TPage>(NavParams, PageTransition.CrossFade);
            return Nav.Go<TPage>(NavParams, PageTransition.CrossFade);
        }
    }

    public class SolveRioTab<TPage> : SolveRioTab where TPage : Page, new()
    {
        public SolveRioTab() => TargetPageType = typeof(TPage);

        protected override Task HandleTapped() => NavForwardOrGo<TPage>(NavParams);
    }
}
