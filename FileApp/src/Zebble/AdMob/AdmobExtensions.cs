/*
 * Gates an action behind a rewarded video ad. When Store.HasEssential() is true or the platform is
 * Windows, the action runs directly; offline users get an alert; otherwise a waiting indicator
 * shows while an ad loads. A single static ad instance is wired up in the static constructor: its
 * loaded event hides the indicator and plays the video, its reward event runs the stored
 * continuation, and its failure events hide the indicator and show a toast.
 */
using System;
using System.Threading.Tasks;
using Domain;
using UI;

namespace Zebble.AdMob
{
	public static class AdmobExtensions
	{
		static DevicePlatform OS => Device.OS.Platform;

		static Func<Task> OnAdWatched;
		static readonly RewardedVideoAd RewardedVideoAd;

		/// <summary>
		/// Builds the config key from the platform, e.g. iOS gives "Admob.iOS.RewardedVideo.Id";
		/// other platforms use the enum name.
		/// </summary>
		public static string UnitId(AdmobTypes adType)
		{
			var id = "Admob.";

            if (OS == DevicePlatform.Windows)
				id += "Windows";
            else if (OS == DevicePlatform.IOS)
				id += "iOS";
			else id += OS.ToString();

            if (adType == AdmobTypes.Rewarded)
				return Config.Get<string>(id + ".RewardedVideo.Id");
			else

				return Config.Get<string>(id + ".NativeAd.Id");
		}

        static async Task AdFailed()
        {
			await Waiting.Hide();
			Alert.Toast("Couldn't retrieve an ad to show :(\nPlease try again later.").RunInParallel();
        }

        static AdmobExtensions()
		{
            RewardedVideoAd = new RewardedVideoAd { UnitId = UnitId(AdmobTypes.Rewarded) };
            RewardedVideoAd.OnAdFailed.Handle(AdFailed);
            RewardedVideoAd.OnAdShowFailed.Handle(AdFailed);
			RewardedVideoAd.OnEarnedReward.Handle(reward => OnAdWatched.Invoke());
			RewardedVideoAd.OnAdLoaded.Handle(async () =>
			{ 
				await Waiting.Hide();
				await RewardedVideoAd.ShowVideo();
			});
        }
		
		public static async Task ShowRewardedAd(Func<Task> onContinue)
		{
			if(Store.HasEssential() || Device.OS.Platform == DevicePlatform.Windows)
			{
				 await onContinue.Invoke();
			}
			else if (await UIContext.IsOffline())
			{
				await Alert.Show("Network connection is not available.");
			}
			else
			{
				// Only the latest continuation is kept, so a second call made before the reward
				// replaces the first.
				OnAdWatched = onContinue;
				await Waiting.Show();
				await RewardedVideoAd.LoadRewardedVideo();
			}
		}
	}
}
