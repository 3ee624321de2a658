/*
 * Page base that inserts a NavBar before the body in the safe area and, during initialization,
 * adds a back icon to its left slot when the view model can go back.
 */
using Zebble.Mvvm;
namespace UI
{
    using System.Threading.Tasks;

    public abstract class NavBarPage : BasePage
    {
        public readonly NavBar NavBar = new();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await AddBack();
        }

        protected override async Task AddViews()
        {
            await base.AddViews();
            await SafeArea.AddBefore<NavBar>(Body, NavBar);
        }

        protected virtual async Task AddBack()
        {
            if (!ShouldAddBack())
                return;

            await NavBar.Left.Add(new BackIcon().On(x => x.Tapped, OnBackTapped));
        }

        protected virtual bool ShouldAddBack() => ViewModel.CanGoBack();

        public virtual Task OnBackTapped()
        {
            if (ViewModel.CanGoBack())
                return ViewModel.Back(Zebble.PageTransition.SlideUp);
            // With no history to return to, navigates to Home instead.
            return ViewModel.Go<VM.Pages.Home>();
        }
    }
}
