/*
 * Invites the user to leave a store review on a widening schedule until the show count passes 3,
 * and records enter, sure and skip events. TryLaunch checks the gates, schedules the next showing
 * and navigates; TapSure requests the review and stops further invitations.
 */
using Domain;
using Olive;
using System;
using System.Threading.Tasks;
using Plugin.StoreReview;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;

namespace VM.Pages
{
	class HelpUs : FullScreen
	{
		static readonly int[] Sequences = { 1, 1, 3, 7 };
		readonly AnalyticsScope NavigationScope;
		public readonly Bindable<bool> GotReview = new Bindable<bool>();
		public Bindable<string> Description => GotReview.Get(x => x ? "Thanks you for feedback." : "Show your love by giving us a review on the " + Session.StoreTitle + ".");
		public Bindable<string> SkipText => GotReview.Get(x => "< Go Back".OnlyWhen(x).Or("Skip"));

		static User User = UserSession.Current;

		public static async Task TryLaunch()
		{
			if (User.RatingPopUpShowCount > 3) return;
			if (User.DefinitionPageVisited < 3) return;

			if (User.RatingPopUpShowNextVisit.IsAfter(DateTime.Today)) return;

			// The days until the next showing come from Sequences by current count: 0 or 1 gives 1
			// day, 2 gives 3, 3 gives 7.
			User.RatingPopUpShowNextVisit = DateTime.Today.AddDays(Sequences[User.RatingPopUpShowCount.LimitWithin(0, 3)]);
			User.RatingPopUpShowCount++;

			await ViewModel.Forward<HelpUs>();
		}

		protected override void NavigationStarted()
		{
			base.NavigationStarted();
			Analytics.Record(NavigationScope, "Enter");
		}

		public async Task TapSure()
		{
			Analytics.Record(NavigationScope, "Sure");
			await RequestReview();
			GotReview.Set(true);
			// A count of 4 fails the check above 3 in TryLaunch, so the screen is not shown again.
			User.RatingPopUpShowCount = 4;
		}

		public Task TapSkip()
		{
			Analytics.Record(NavigationScope, "Skip");
			return ViewModel.Back();
		}

		public static async Task RequestReview()
		{
			try
			{
				if (CrossStoreReview.IsSupported)
					await Thread.UI.Run(() => CrossStoreReview.Current.RequestReview(false));
			}
			catch (Exception x) { x.Report().RunInParallel(); }

			// Runs after the in-app request, in its own try, so a failure there does not block it.
			try { OS.LaunchAppRating().RunInParallel(); }
			catch (Exception x) { x.Report().RunInParallel(); }
		}
	}
}
