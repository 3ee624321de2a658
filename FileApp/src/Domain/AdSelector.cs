/*
 * Shows ads of one type: DoAdvertise preloads, picks an ad, reports the watch and opens the video
 * page, while OpenAd handles a click on an ad.
 */
namespace Domain;

class AdSelector
{
    private readonly AdType Type;

    public static UnrewardedAdSelector Unrewarded = new();
    public static RewardedAdSelector Rewarded = new();

    public AdSelector(AdType type) => Type = type;

    public Task Preload() => AdSource.Preload(Type);

    public static Task OpenAd(AdData ad)
    {
        // The click report is started but not awaited, so opening the target does not wait on it.
        ReportClick(ad.ID).GetAwaiter();
        // Ads whose URL contains this text open the in-app membership page; all other ads open in
        // the browser.
        if (ad.TargetUrl.OrEmpty().Contains("learner-site.example"))
            return VM.Pages.Membership.Launch(navigationMethod: "Ads");

        return Zebble.Device.OS.OpenBrowser(ad.TargetUrl);
    }

    protected async Task DoAdvertise()
    {
        await Preload();
        var ad = AdSource.PickAd(Type);
        // When no ad is picked, nothing is counted, reported or shown.
        if (ad is null) return;
        ad.VisitCount++;
        await ReportWatch(ad.ID);
        await VM.Pages.DirectVideoAd.Launch(ad);
    }

    static Task ReportWatch(string adsId) => new UserAdsActionQueueMessage(adsId).ReportWatch();
    static Task ReportClick(string adsId) => new UserAdsActionQueueMessage(adsId).ReportClick();
}
