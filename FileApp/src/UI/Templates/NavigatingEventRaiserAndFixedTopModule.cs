/*
 * NavigatingEventRaiser turns the global Nav events into start and completion callbacks for one
 * host page, and FixedTopModule is a stack with a fixed strip above a scrolling body. The raiser
 * records a pending Navigating event, then clears it and calls the start callback when the
 * transition animation starts. On Navigated it calls the start callback again only if no animation
 * event came first, and then calls the completion callback.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Templates
{
	class NavigatingEventRaiser
	{
		void Navigating_FullEvent(NavigationEventArgs obj)
		{
			if (!ShouldIgnore(obj))
				UnhandledNavigating = obj;
		}

		NavigationEventArgs UnhandledNavigating;
		Page Host;
		Func<Task> OnNavigationStarted;
		Func<Task> OnNavigationCompleted;

		public NavigatingEventRaiser(Page host, Func<Task> onNavigationStarted, Func<Task> onNavigationCompleted)
		{
			Host = host;
			OnNavigationStarted = onNavigationStarted;
			OnNavigationCompleted = onNavigationCompleted;
			// These handlers stay on the static Nav events until Dispose removes them.
			Nav.Navigating.FullEvent += Navigating_FullEvent;
			Nav.NavigationAnimationStarted.FullEvent += NavigationAnimationStarted_FullEvent;
			Nav.Navigated.FullEvent += NavigationCompleted_FullEvent;
		}

		void NavigationAnimationStarted_FullEvent(NavigationEventArgs args)
		{
			if (ShouldIgnore(args))
				return;

			UnhandledNavigating = null;

			OnNavigationStarted.Invoke().RunInParallel();
		}

		void NavigationCompleted_FullEvent(NavigationEventArgs args)
		{
			if (ShouldIgnore(args)) return;

			if (UnhandledNavigating != null)
				OnNavigationStarted.Invoke().RunInParallel();

			OnNavigationCompleted.Invoke().RunInParallel();
		}

		bool ShouldIgnore(NavigationEventArgs args)
		{
			if (Host.IsDisposing || Host.IsDisposed) return true;

			var toPage = args.To as Page;
			// A popup counts as navigating to the host when its view is the host page.
			if (args.To is PopUp dialog) toPage = dialog.GetView() as Page;

			if (toPage != Host) return true;

			if ((args.From as PopUp)?.HostPage == args.To) return true; // Ignore dialog going back,

			return false;
		}

		public void Dispose()
		{
			Nav.Navigating.FullEvent -= Navigating_FullEvent;
			Nav.NavigationAnimationStarted.FullEvent -= NavigationAnimationStarted_FullEvent;
			Nav.Navigated.FullEvent -= NavigationCompleted_FullEvent;
		}
	}

	class FixedTopModule : Stack
	{
		public Stack FixedContainer = new Stack { Id = "FixedContainer" };
		ScrollView ContentScroller = new ScrollView { Id = "ContentScroller" };
		public Stack ContentBody = new Stack { Id = "ContentBody" };

		public override async Task OnPreRender()
		{
			await Add(FixedContainer);
			await Add(ContentScroller);
			await ContentScroller.Add(ContentBody);
			await base.OnPreRender();
			ContentScroller.Y.Clear();
			ContentScroller.Y.BindTo(FixedContainer.Y, FixedContainer.Height, lens => lens.Sum());
			// Example: a module 600 high with a 120-high fixed strip leaves 480 for the scroller.
			ContentScroller.Height.BindTo(Height, FixedContainer.Height, (h, fh) => h - fh);
		}
	}
}
