/*
 * Page model for a full-screen video ad with a 15-second countdown before the user may continue.
 * Launch sets the ad, the countdown and the video URL, preferring a local copy of the video. The
 * countdown ticks once a second only while subscribed: it starts when navigation completes or the
 * app returns to the foreground, and stops when the app goes to the background, the video finishes
 * or the page is left. Continue becomes possible once WaitTime reaches 0.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System;
    using System.Threading.Tasks;
    using VM.Components;
    using Zebble;
    using Zebble.Mvvm;

    class DirectVideoAd : FullScreen
    {
        public readonly Bindable<AdData> Ad = new();
        
        private readonly Bindable<DateTime> StartTime = new();
        private readonly Bindable<int> WaitTime = new();

        public Bindable<string> CompanyLogoUrl => Ad.Get(x => x.CompanyLogoUrl);
        public Bindable<string> Company => Ad.Get(x => x.Company);
        public Bindable<string> Subtitle => Ad.Get(x => x.Subtitle);
        public Bindable<bool> HideSubtitle => Subtitle.Get(x => x.IsEmpty());
        public Bindable<bool> CanContinue => WaitTime.Get(x => x == 0);
        public Bindable<string> TimerText => WaitTime.Get(x => x.ToString());
        public readonly VideoFrame Video = new();

        /// <summary>
        /// These app events pause and resume the countdown; LeaveStarted removes both handlers.
        /// </summary>
        public DirectVideoAd()
        {
            Device.App.CameToForeground += OnStart;
            Device.App.WentIntoBackground += OnStop;
        }

        void OnStart() => EverySecond.Tick += OnTick;
        void OnStop() => EverySecond.Tick -= OnTick;

        /// <summary>
        /// Each tick lowers WaitTime by one and never below 0, so 15 reaches 0 after 15 ticks. A
        /// finished video sets 0 at once and stops the ticking.
        /// </summary>
        void OnTick()
        {
            if (Video.IsFinished)
            {
                WaitTime.Set(0);
                OnStop();
            }
            else WaitTime.Set(((int)WaitTime - 1).LimitMin(0));
        }

        public static Task Launch(AdData ad)
        {
            return Forward<DirectVideoAd>(x =>
            {
                x.Ad.Set(ad);
                x.WaitTime.Set(15);
                // A local path from AdSource is used when it is not empty; otherwise the ad's
                // remote URL is used.
                x.Video.Url.Set(AdSource.GetLocalPath(ad).Or(ad.Url));
            });
        }

        protected override void LeaveStarted()
        {
            Video.ForceStopped.Set(true);

            base.LeaveStarted();
            OnStop();
            Device.App.CameToForeground -= OnStart;
            Device.App.WentIntoBackground -= OnStop;
        }

        public Task TapContinue()
        {
            // Hearts are credited only when the ad is a rewarded ad and the page beneath is
            // EarnHearts; otherwise it just goes back.
            if (Ad.Value.Type == AdType.Rewarded && Stack.TryPeek() is EarnHearts)
                return The<EarnHearts>().BackAndUpdate(HeartTransaction.Ad);
            else return Back();
        }

        public Task TapOpen() => AdSelector.OpenAd(Ad);

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            // If the countdown is already at 0 on arrival, the page continues straight away
            // instead of ticking.
            if (CanContinue) TapContinue();
            else OnStart();
        }
    }
}
