/*
 * Manages the user's referral invitation code and the start of the share program. GetOrCreateCode
 * reuses a stored code. Otherwise it asks the server for one and stores it on the session user.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Olive;
using SolveRio;
using Zebble;

namespace Domain;

public static partial class Referral
{
    static string Code => ((UserInfo)User).InvitationCode;

    public static bool IsGenerated() => Code.HasValue();

    public static async Task<string> GetOrCreateCode()
    {
        if (!IsGenerated())
        {
            var code = await GenerateCode();
            ((UserInfo)UserSession.Current).InvitationCode = code;
        }

        return Code;
    }

    private static async Task<string> GenerateCode()
    {
        // A null user id is posted as an empty string.
        var result = await BaseApi.Post<string>(UrlDiscovery.GetReferralGenerateUrl(), ((UserInfo)User).UserId ?? "");

        // An empty reply throws, so no empty code is ever stored.
        return result.HasValue()
            ? result
            : throw new HttpRequestException("Unable to create link now");
    }

    private static User User => UserSession.Current;

    public static void Start()
    {
        // The start date is set only once, and never if free access has already started.
        if (((UserInfo)User).FreeAccessStarted.HasValue) return;
        if (((UserInfo)User).ShareProgramStarted.HasValue) return;
        ((UserInfo)UserSession.Current).ShareProgramStarted = DateTime.UtcNow.Date;
    }
}
