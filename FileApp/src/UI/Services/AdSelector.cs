/*
 * Decides when to show a full-screen photo or video ad and opens it. Rewarded and unrewarded
 * selectors share one flow: DoAdvertise checks ShouldAdvertise, starts a preload, picks an ad from
 * AdSource, navigates to the matching ad page and then reports the watch. The unrewarded selector
 * adds a tick counter, so only every tenth tick can show an ad.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Pages;
using Zebble;
using Zebble.Device;

namespace UI.Services
{
	class AdSelector
	{
		public static UnrewardedAdSelector Unrewarded = new UnrewardedAdSelector();
		public static RewardedAdSelector Rewarded = new RewardedAdSelector();

		readonly AdType Type;

		public AdSelector(AdType type) => Type = type;

		public Task Preload() => AdSource.Preload(Type);

		public static Task OpenAd(AdData ad)
		{
			// The click report runs in parallel, so opening the target does not wait on it.
			ReportClick(ad.ID).RunInParallel();

			// Targets containing this host string go to the membership flow, tagged with the video
			// name, instead of the browser.
			if (ad.TargetUrl.OrEmpty().Contains("vocabapp.example"))
				return Membership.Launch("Ads:" + ad.VideoName);

			return Device.OS.OpenBrowser(ad.TargetUrl);
		}

		protected async Task DoAdvertise()
		{
			if (!ShouldAdvertise) return;

			Preload().RunInParallel();

			var ad = await Pick();

			if (ad == null) return;

			await Navigate(ad);
			// Reported only after the ad page's Launch has finished.
			await ReportWatch(ad.ID);
		}

		async Task<AdData> Pick()
		{
			// Each call draws its own ad from AdSource, so the photo and the video candidates come
			// from two separate picks, and a pick of the other nature is dropped.
			var photo = await WithNature(AdNature.Photo);
			var video = await WithNature(AdNature.Video);

			return new[] { photo, video }.ExceptNull().PickRandom();
		}

		Task<AdData> WithNature(AdNature nature) => Task.FromResult(AdSource.PickAd(Type) is { } ad && NatureOf(ad) == nature ? ad : null);

		static AdNature NatureOf(AdData ad) => ad.IsImage ? AdNature.Photo : AdNature.Video;

		async Task Navigate(AdData ad)
		{
			switch (NatureOf(ad))
			{
				case AdNature.Photo:
					await VM.Pages.DirectPhotoAd.Launch(ad);
					break;
				case AdNature.Video:
					await VM.Pages.DirectVideoAd.Launch(ad);
					break;
				default:
					throw new ArgumentOutOfRangeException("Nature", $"The provided ad nature ({NatureOf(ad)}) isn't supported.");
			}
		}

		static Task ReportWatch(string adsId) => new UserAdsActionQueueMessage(adsId).ReportWatch();

		static Task ReportClick(string adsId) => new UserAdsActionQueueMessage(adsId).ReportClick();

		protected virtual bool ShouldAdvertise => Zebble.Billing.BillingContext.Current.IsBasic();
	}

	class UnrewardedAdSelector : AdSelector
	{
		const int Threshold = 10;
		int Count;
		bool ShouldIgnoreTicks;

		/// <summary>
		/// Count is incremented before this check, so ticks 10, 20 and 30 qualify while ticks 1 to
		/// 9 do not.
		/// </summary>
		bool ThresholdReached => Count % Threshold == 0;

		protected override bool ShouldAdvertise => base.ShouldAdvertise && ThresholdReached;

		public UnrewardedAdSelector() : base(AdType.Unrewarded) { }

		public void Ignore() => this.Set(x => x.ShouldIgnoreTicks = true);

		public UnrewardedAdSelector Restore() => this.Set(x => x.ShouldIgnoreTicks = false);

		public async Task Tick()
		{
			if (ShouldIgnoreTicks)
				return;

			Count++;
			await DoAdvertise();
		}
	}

	class RewardedAdSelector : AdSelector
	{
		public RewardedAdSelector() : base(AdType.Rewarded) { }

		public Task PickAndNavigate() => DoAdvertise();
	}
}
