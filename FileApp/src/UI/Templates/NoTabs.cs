/*
 * Base page template without tabs: a safe-area wrapper holds the nav bar and a scrolling body,
 * with content centred at most 800 wide. It wires navigation start and completion callbacks
 * through a NavigatingEventRaiser. Each time the page shows, it keeps the nav bar background
 * behind its title. It also swaps the back button's tap handler for an overridable Back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Modules;
using UI.Pages;
using UI.Services;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;

namespace UI.Templates
{
	public class NoTabs : Zebble.NavBarPage
	{
		NavigatingEventRaiser Raiser;
		/// <summary>
		/// Static, so width changes on any instance share one debounce timestamp.
		/// </summary>
		static DateTime OnChangePageWidthDT;
		protected ImageView BackButton;

		public NoTabs() { Raiser = new NavigatingEventRaiser(this, OnNavigationStarted, OnNavigationCompleted); }

		public SafeArea SafeAreaContainer = new SafeArea();

		protected override async Task AddViews()
		{
			await Add(SafeAreaContainer);
			await SafeAreaContainer.Add(NavBar);
			await SafeAreaContainer.Add(BodyScroller);
			await BodyScroller.Add(Body);
		}

		public override async Task OnInitializing()
		{
			await this.SetPseudoCssState("dark", Session.IsDark);

			await CorrectRootWidth();

			await base.OnInitializing();

			BackgroundColor = Root.BackgroundColor;
			NavBarBackground.ZIndex = -100;

			await WhenShownOrPageRevisited(OnShownEachTime);

			Page.Width.Changed.Handle(OnChangePageWidth);
		}

		public override async Task OnInitialized()
		{
			await base.OnInitialized();
			if (ShowDailyProgress())
				await NavBar.AddButton<DailyProgress>(location: ButtonLocation.Right, new DailyProgress());

            NavBar.Title.Translate();
        }

		protected virtual Task OnNavigationStarted() => Task.CompletedTask;

		protected virtual Task OnNavigationCompleted() => Task.CompletedTask;

		protected Domain.User User => UserSession.Current;

		protected virtual bool ShowDailyProgress() => false;

		async Task OnShownEachTime()
		{
			await NavBarBackground.SendToBack();
			await NavBar.Title.SendToBack();
		}

		public async Task OnChangePageWidth()
		{
			// Debounce: only the last width change within 100 ms gets through, because an earlier
			// call sees a newer timestamp and returns.
			var dt = OnChangePageWidthDT = LocalTime.Now;
			await Task.Delay(100);
			if (OnChangePageWidthDT != dt) return;
			await CorrectRootWidth();
		}

		async Task CorrectRootWidth(float maxWidth = 800)
		{
			// Example: a 1000-wide page gets 100 of padding on each side, while pages up to 800
			// wide get none.
			var margin = Page.ActualWidth > maxWidth ? (Page.ActualWidth - maxWidth) / 2 : 0;
			Page.Padding(horizontal: margin);
		}

		public override async Task OnPreRender()
		{
			await CorrectRootWidth();
			await base.OnPreRender();

			BodyScroller.Y.BindTo(SafeAreaContainer.Padding.Top, NavBar.Height, lens => lens.Sum());

			BodyScroller.Height.BindTo(
				SafeAreaContainer.Height,
				SafeAreaContainer.Padding.Top,
				SafeAreaContainer.Padding.Bottom,
				NavBar.Height,
				lens => lens[0] - lens.Skip(1).Sum());

			// Adds a CSS hook when the nav bar's left area holds a back or menu button.
			if (NavBar.Left.CurrentChildren.Any())
				NavBar.CssClass += " with-back-button";

		}

		protected override async Task AddBackOrMenu()
		{
			// Nothing is added when there is no page to go back to.
			if (Nav.CanGoBack())
			{
				await base.AddBackOrMenu();

				if (BackButton != null)
				{
					// Clears the base handlers so a tap runs only the overridable Back.
					BackButton.Tapped.ClearHandlers();
					BackButton.Tapped.Handle(Back);
				}
			}
		}

		protected virtual Task Back()
		{
			// Template pages go back through the view model with a popup-down transition, and
			// other pages use plain navigation.
			if (this is ITemplate template)
			{
				var top = Nav.Stack.TryPeek() as Preferences;
				ViewModel.Back(Zebble.PageTransition.PopupDown);
				return Task.CompletedTask;
			}

			return Nav.Back();
		}
		protected override ButtonLocation GetMenuLocation() => ButtonLocation.Left;

		protected override View CreateMenuIcon()
		{
			var result = new ImageView
			{
				CssClass = "menu",
				Id = "MenuButton"
			};

			return result.On(x => x.Touched, async () =>
			{
				// OnMenuTapped runs after the flash animation finishes.
				await result.Flash().ContinueWith(_ => OnMenuTapped());
			});
		}

		protected override View CreateBackButton() => BackButton = new ImageView { CssClass = "back", Id = "BackIcon" };

		protected override View Wrapper => SafeAreaContainer;

		public override void Dispose()
		{
			// Unsubscribes from the global Nav events, and the null check guards a repeated
			// Dispose.
			Raiser?.Dispose();
			Raiser = null;
			base.Dispose();
		}
	}
}
