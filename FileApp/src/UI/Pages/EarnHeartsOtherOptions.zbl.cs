/*
 * Page of four tappable rows offering ways to earn hearts: watch ads, uncover words, invite
 * friends, or wait. InitializeFromMarkup builds each row from an icon, a header and description
 * stack, a heart image and a points label, then adds the rows to Body. OnInitializing then fills
 * the points labels from the HeartTransaction amounts and greys out the ad row when today's ad
 * count is used up. The ad row also stays in its "disable" pseudo state until AdSource reports
 * ready. Each tap except Wait records analytics through Record before navigating.
 */
namespace UI.Pages {
	using Olive;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Olive.Entities;
	using Zebble;
	using Zebble.Device;
	using Olive.Entities.Data;
	using UI;
	using Domain;
	
	[CacheView, Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Views/Pro/EarnHeartsOtherOptions.zbl")]
	class EarnHeartsOtherOptions : UI.Templates.Default 
	{
		/// <summary>
		/// Shared analytics scope; Record uses it for the second, scoped event of every tapped
		/// option.
		/// </summary>
		static readonly Domain.AnalyticsScope HeartConceptScope = new Domain.AnalyticsScope("Game", "Play Continuation");
		
		/// <summary>
		/// The view tree is built bottom-up: the loose views first, then text stacks, then rows,
		/// then Body. Rows appear in the order they are added to Body: WatchAds, Uncover, Friends,
		/// Wait.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			Title = "Other Options";
			WatchAds.Id = "WatchAds";
			WatchAds.CssClass = "option";
			// The ad row starts in the "disable" pseudo state; the handler subscribed in SyncUI
			// clears it once AdSource raises Ready.
			WatchAds.PseudoCssState = "disable";
			WatchAds.On(x => x.Tapped, WatchAdsTapped );
			var _ImageView1 = new ImageView{ CssClass = "icon" };
			Stack _Stack1 = new Stack();
			SolveRioTextView _SolveRioTextView1 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Watch Ads" ).Set(x => x.CssClass = "option-header");
			SolveRioTextView _SolveRioTextView2 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Watch a 15s Ad and get a heart" ).Set(x => x.CssClass = "option-description");
			ImageView _ImageView2 = new ImageView{ CssClass = "heart" };
			AdPoints.Id = "AdPoints";
			AdPoints.CssClass = "point";
			Uncover.Id = "Uncover";
			Uncover.CssClass = "option";
			Uncover.On(x => x.Tapped, UncoverTapped );
			var _ImageView3 = new ImageView{ CssClass = "icon" };
			Stack _Stack2 = new Stack();
			SolveRioTextView _SolveRioTextView3 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Uncover words" ).Set(x => x.CssClass = "option-header");
			SolveRioTextView _SolveRioTextView4 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Uncover 100 words and get hearts" ).Set(x => x.CssClass = "option-description");
			ImageView _ImageView4 = new ImageView{ CssClass = "heart" };
			DiscoverPoints.Id = "DiscoverPoints";
			DiscoverPoints.CssClass = "point";
			Friends.Id = "Friends";
			Friends.CssClass = "option";
			Friends.On(x => x.Tapped, FriendsTapped );
			var _ImageView5 = new ImageView{ CssClass = "icon" };
			Stack _Stack3 = new Stack();
			SolveRioTextView _SolveRioTextView5 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Invite Friends" ).Set(x => x.CssClass = "option-header");
			SolveRioTextView _SolveRioTextView6 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "You’ll get the hearts when they join" ).Set(x => x.CssClass = "option-description");
			ImageView _ImageView6 = new ImageView{ CssClass = "heart" };
			FriendPoints.Id = "FriendPoints";
			FriendPoints.CssClass = "point";
			Wait.Id = "Wait";
			Wait.CssClass = "option";
			// Wait records no analytics and only calls GoBack.
			Wait.On(x => x.Tapped, GoBack );
			var _ImageView7 = new ImageView{ CssClass = "icon" };
			Stack _Stack4 = new Stack();
			SolveRioTextView _SolveRioTextView7 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "Wait 24 hours" ).Set(x => x.CssClass = "option-header");
			SolveRioTextView _SolveRioTextView8 = new SolveRioTextView{ Translate = true } .Set( x => x.Text = "You’ll get 3 hearts every day" ).Set(x => x.CssClass = "option-description");
			ImageView _ImageView8 = new ImageView{ CssClass = "heart" };
			DailyFreePoints.Id = "DailyFreePoints";
			DailyFreePoints.CssClass = "point";
			await _Stack1.AddRange<Zebble.View>(new Zebble.View[] {
				_SolveRioTextView1,
_SolveRioTextView2
			});
			await _Stack2.AddRange<Zebble.View>(new Zebble.View[] {
				_SolveRioTextView3,
_SolveRioTextView4
			});
			await _Stack3.AddRange<Zebble.View>(new Zebble.View[] {
				_SolveRioTextView5,
_SolveRioTextView6
			});
			await _Stack4.AddRange<Zebble.View>(new Zebble.View[] {
				_SolveRioTextView7,
_SolveRioTextView8
			});
			await WatchAds.AddRange<Zebble.View>(new Zebble.View[] {
				_ImageView1,
_Stack1,
_ImageView2,
AdPoints
			});
			await Uncover.AddRange<Zebble.View>(new Zebble.View[] {
				_ImageView3,
_Stack2,
_ImageView4,
DiscoverPoints
			});
			await Friends.AddRange<Zebble.View>(new Zebble.View[] {
				_ImageView5,
_Stack3,
_ImageView6,
FriendPoints
			});
			await Wait.AddRange<Zebble.View>(new Zebble.View[] {
				_ImageView7,
_Stack4,
_ImageView8,
DailyFreePoints
			});
			await Body.AddRange<Zebble.View>(new Zebble.View[] {
				WatchAds,
Uncover,
Friends,
Wait
			});
		}
		
		/// <summary>
		/// Turns off the upgrade button inherited from the template for this page.
		/// </summary>
		protected override bool CanShowUpgradeButton => false;
		
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			// The labels show the configured heart amount for each earning route, formatted with
			// ToString.
			DiscoverPoints.Text = HeartTransaction.Discover.Amount.ToString();
			AdPoints.Text = HeartTransaction.Ad.Amount.ToString();
			FriendPoints.Text = HeartTransaction.Friend.Amount.ToString();
			DailyFreePoints.Text = HeartTransaction.DailyFree.Amount.ToString();
			
			// The limit is three ads a day. With WatchedAds = 3, " disabled" is appended, giving
			// "option disabled"; with 2, that suffix is stripped. OrEmpty guards against a null
			// class before Remove.
			if (Today.WatchedAds >= 3)
				WatchAds.CssClass += " disabled";
			else
				WatchAds.CssClass = WatchAds.CssClass.OrEmpty().Remove(" disabled");
			
			// Runs SyncUI now, and again when the page is revisited.
			await NowAndOnPageRevisiting(SyncUI);
		}
		
		public override async Task OnRendered()
		{
			await base.OnRendered();
			// The rewarded ad preload is started without awaiting, so OnRendered returns without
			// waiting for it.
			UI.Services.AdSelector.Rewarded.Preload().RunInParallel();
		}
		
		async Task SyncUI()
		{
			// When the ad source signals Ready, the "disable" pseudo state on the ad row is
			// cleared.
			AdSource.Ready += () => WatchAds.PseudoCssState = null;
		}
		
		Task UncoverTapped()
		{
			Record("Uncover");
			return Nav.Go<DiscoverSelect>(null, PageTransition.SlideForward);
		}
		
		Task WatchAdsTapped()
		{
			// Same three-a-day limit as in OnInitializing; when it is reached, a toast is shown
			// and no ad is picked.
			if (Today.WatchedAds >= 3)
				return Alert.Toast("You have already watched Ads 3 times today.", true);
			
			Record("Watch");
			return UI.Services.AdSelector.Rewarded.PickAndNavigate();
		}
		
		Task FriendsTapped()
		{
			Record("Friends");
			return Nav.Forward<AddFriendModal>(null, PageTransition.SlideForward);
		}
		
		/// <summary>
		/// Logs two events for one tap. For name "Watch", a plain "Watch" event is recorded, then
		/// "Watch Tapped" under the Game / Play Continuation scope.
		/// </summary>
		void Record(string name)
		{
			Analytics.Record(name, null);
			Analytics.Record(HeartConceptScope, name + " Tapped", null, true, true);
		}
		
		/// <summary>
		/// Handler for the Wait row.
		/// </summary>
		Task GoBack() => Challenge.BackOrLaunch();
		
		/// <summary>
		/// Each Row groups one option's views and receives its tap handler; each paired TextView
		/// shows that option's heart amount.
		/// </summary>
		public Zebble.Row WatchAds = new Zebble.Row();
		public Zebble.TextView AdPoints = new Zebble.TextView();
		public Zebble.Row Uncover = new Zebble.Row();
		public Zebble.TextView DiscoverPoints = new Zebble.TextView();
		public Zebble.Row Friends = new Zebble.Row();
		public Zebble.TextView FriendPoints = new Zebble.TextView();
		public Zebble.Row Wait = new Zebble.Row();
		public Zebble.TextView DailyFreePoints = new Zebble.TextView();
	}
}
