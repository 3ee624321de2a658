using System;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace Domain;

partial class Referral
{
    static int LatestClicks;

    /// <summary>
    /// How many people clicked the user's referral link, as the referral service counts them now;
    /// the last count is kept when the service can't be reached.
    /// </summary>
    public static async Task<int> FetchLatestClickCounts()
    {
        if (!IsGenerated()) return LatestClicks;

        var url = SolveRio.ConfiguredEndpoints.Of("referral", "https://i.svc.example") + "/api/clicks/" + Code.UrlEncode();
        var clicks = await BaseApi.Get<int?>(url, null, OnError.Ignore, ApiResponseCache.Refuse);
        return LatestClicks = clicks ?? LatestClicks;
    }

    /// <summary>
    /// The end of the free Pro the referral programme gave (null if it gave none): a month from
    /// its start, 3 months once 20 people clicked the link, 12 months once 50 did.
    /// </summary>
    public static DateTime? GetExpiryDate()
    {
        var months = LatestClicks >= 50 ? 12 : LatestClicks >= 20 ? 3 : 1;
        return ((UserInfo)User).FreeAccessStarted?.AddMonths(months);
    }

    /// <summary>
    /// Shows the share programme: the steps to create the referral link, or the link once made.
    /// </summary>
    public static Task PopUp() => Nav.ShowPopUp<UI.Pages.PromotePopup>();
}
