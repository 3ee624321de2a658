/*
 * Base layout and navigation hooks for the app's pages. The constructor creates two raisers that
 * subscribe to the global Nav events. One turns navigation onto this page into OnNavigationStarted
 * and OnNavigationCompleted. The other turns navigation away from it into OnLeaveStarted and
 * OnLeaveCompleted. OnInitializing builds the views through the overridable AddViews, and Dispose
 * detaches both raisers.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI;

public abstract class BasePage : Page
{
	/// <summary>
	/// Both raisers are created in the constructor and stay subscribed to the Nav events until
	/// Dispose.
	/// </summary>
	readonly NavigatingEventRaiser NavigatingRaiser;
	readonly LeaveEventRaiser LeaveRaiser;

	public readonly SafeArea SafeArea = new();
	public readonly Body Body = new();
	public readonly ContextMenu ContextMenu = new();
	public readonly Guide Guide = new();

	public BasePage() : base()
	{
		this.BackgroundColor(Domain.SolveRioColors.Background);

		NavigatingRaiser = new NavigatingEventRaiser(this, OnNavigationStarted, OnNavigationCompleted);
		LeaveRaiser = new LeaveEventRaiser(this, OnLeaveStarted, OnLeaveCompleted);
	}

	/// <summary>
	/// The keyboard is hidden and AddViews builds the layout first. ContextMenu and Guide are added
	/// only after that, so they follow the page's own views among its children.
	/// </summary>
	public override async Task OnInitializing()
	{
		Device.Keyboard.Hide();

		await base.OnInitializing();

		await AddViews();

		await Add(ContextMenu);
		await Add(Guide);
	}

	/// <summary>
	/// The default layout puts Body inside SafeArea. An override replaces this whole arrangement,
	/// so it must add SafeArea itself.
	/// </summary>
	protected virtual async Task AddViews()
	{
		await Add(SafeArea);

		await SafeArea.Add(Body);
	}

	protected virtual Task OnNavigationStarted() => Task.CompletedTask;

	protected virtual Task OnNavigationCompleted() => Task.CompletedTask;

	protected virtual Task OnLeaveStarted() => Task.CompletedTask;

	protected virtual Task OnLeaveCompleted() => Task.CompletedTask;

	protected static User User => UserSession.Current;

	/// <summary>
	/// The raisers are detached before base disposal. Until then, their handlers skip all work once
	/// the host reports IsDisposing or IsDisposed.
	/// </summary>
	public override void Dispose()
	{
		NavigatingRaiser?.Dispose();
		LeaveRaiser?.Dispose();
		base.Dispose();
	}

	#region Event raiser

	abstract class EventRaiserBase : IDisposable
	{
		protected readonly Page Host;

		public EventRaiserBase(Page host)
		{
			Host = host;

			Nav.Navigating.FullEvent += OnNavigating;
			Nav.NavigationAnimationStarted.FullEvent += OnNavigationAnimationStarted;
			Nav.Navigated.FullEvent += OnNavigated;
		}

		protected abstract void OnNavigating(NavigationEventArgs obj);
		protected abstract void OnNavigationAnimationStarted(NavigationEventArgs args);
		protected abstract void OnNavigated(NavigationEventArgs args);

		public void Dispose()
		{
			Nav.Navigating.FullEvent -= OnNavigating;
			Nav.NavigationAnimationStarted.FullEvent -= OnNavigationAnimationStarted;
			Nav.Navigated.FullEvent -= OnNavigated;

			GC.SuppressFinalize(this);
		}
	}

	class NavigatingEventRaiser : EventRaiserBase
	{
		readonly Func<Task> OnNavigationStarted;
		readonly Func<Task> OnNavigationCompleted;
		/// <summary>
		/// Holds the Navigating args until the transition animation starts or Navigated arrives. A
		/// non-null value at Navigated means no animation ran, so Started still has to fire there.
		/// </summary>
		NavigationEventArgs UnhandledNavigating;

		public NavigatingEventRaiser(Page host, Func<Task> onNavigationStarted, Func<Task> onNavigationCompleted) : base(host)
		{
			OnNavigationStarted = onNavigationStarted;
			OnNavigationCompleted = onNavigationCompleted;
		}

		protected override void OnNavigating(NavigationEventArgs obj)
		{
			if (ShouldIgnore(obj)) return;

			/*
				We cannot determine needs of running the OnNavigationStarted here just yet, because
				canceling the navigation after this point is possible
			*/
			UnhandledNavigating = obj;
		}

		protected override void OnNavigationAnimationStarted(NavigationEventArgs args)
		{
			if (ShouldIgnore(args)) return;

			UnhandledNavigating = null;
			// The hooks are not awaited, so OnNavigationCompleted can begin before
			// OnNavigationStarted has finished.
			OnNavigationStarted().RunInParallel();
		}

		protected override void OnNavigated(NavigationEventArgs args)
		{
			if (ShouldIgnore(args)) return;

			// In case animation is not triggered and the navigation is happening instantly
			if (UnhandledNavigating != null) OnNavigationStarted().RunInParallel();

			OnNavigationCompleted().RunInParallel();
		}

		bool ShouldIgnore(NavigationEventArgs args)
		{
			if (Host.IsDisposing || Host.IsDisposed) return true;

			var to = args.To;
			// A PopUp target is resolved to the Page it shows, so navigating to a pop-up whose
			// view is this page counts as arriving here.
			if (to is PopUp overlay) to = overlay.GetView() as Page;

			if (to != Host) return true;

			// Returning from a pop-up onto the page that hosts it is not an arrival. For example,
			// From = a pop-up whose HostPage is this page and To = this page is ignored.
			if ((args.From as PopUp)?.HostPage == args.To) return true;

			return false;
		}
	}

	class LeaveEventRaiser : EventRaiserBase
	{
		readonly Func<Task> OnLeaveStarted;
		readonly Func<Task> OnLeaveCompleted;
		NavigationEventArgs UnhandledLeave;

		public LeaveEventRaiser(Page host, Func<Task> onLeaveStarted, Func<Task> onLeaveCompleted) : base(host)
		{
			OnLeaveStarted = onLeaveStarted;
			OnLeaveCompleted = onLeaveCompleted;
		}

		protected override void OnNavigating(NavigationEventArgs obj)
		{
			if (ShouldIgnore(obj)) return;

			/*
				We cannot determine needs of running the OnLeaveStarted here just yet, because
				canceling the navigation after this point is possible
			*/
			UnhandledLeave = obj;
		}

		protected override void OnNavigationAnimationStarted(NavigationEventArgs args)
		{
			if (ShouldIgnore(args)) return;

			UnhandledLeave = null;
			OnLeaveStarted().RunInParallel();
		}

		protected override void OnNavigated(NavigationEventArgs args)
		{
			if (ShouldIgnore(args)) return;

			// In case animation is not triggered and the navigation is happening instantly
			if (UnhandledLeave != null) OnLeaveStarted().RunInParallel();

			OnLeaveCompleted().RunInParallel();
		}

		bool ShouldIgnore(NavigationEventArgs args)
		{
			if (Host.IsDisposing || Host.IsDisposed) return true;

			// A navigation without a destination is never reported as a leave.
			if (args.To == null) return true;

			var from = args.From;
			if (from is PopUp overlay) from = overlay.GetView() as Page;

			if (from != Host) return true;

			// Opening a pop-up hosted by this page is not a leave. For example, From = this page
			// and To = a pop-up whose HostPage is this page is ignored.
			if ((args.To as PopUp)?.HostPage == args.From) return true;

			return false;
		}
	}

	#endregion
}
