/*
 * Thin wrappers over the friendship endpoints. Each builds its URL from the current user's id, and
 * the two list calls get a ten-second client timeout.
 */
namespace Domain;

using System.Threading.Tasks;
using Olive;
using SolveRio;
using Zebble;

internal static class FriendshipApis
{
    static readonly TimeSpan GetPeopleTimeout = 10.Seconds();

    /// <summary>
    /// Read on each call, so the user who is current at call time is used.
    /// </summary>
    static User User => UserSession.Current;

    public static Task<FriendDetailsData> Accept(string referralCode)
        => Zebble.BaseApi.Post<FriendDetailsData>(UrlDiscovery.GetFriendsAcceptUrl(User.UserId, referralCode));

    public static Task<bool> Follow(string followsHandle)
        => Zebble.BaseApi.Post(UrlDiscovery.GetFriendsFollowUrl(User.UserId, followsHandle));

    public static Task<bool> Unfollow(string followsHandle)
        => Zebble.BaseApi.Post(UrlDiscovery.GetFriendsUnfollowUrl(User.UserId, followsHandle));

    /// <summary>Rejects the person: they no longer follow this user.</summary>
    public static Task<bool> Ban(string handle)
        => Zebble.BaseApi.Post(UrlDiscovery.GetFriendsBanUrl(User.UserId, handle));

    public static Task<FriendNotification[]> GetNotifications()
        => Zebble.BaseApi.Get<FriendNotification[]>(UrlDiscovery.GetFriendsNotificationsUrl(User.UserId));

    public static Task<FriendSummaryData[]> GetFriends()
        => Zebble.BaseApi.Get<FriendSummaryData[]>(UrlDiscovery.GetFriendsFriendsUrl(User.UserId),
        httpClientAction: httpClient =>
        {
            httpClient.Timeout = GetPeopleTimeout;
        });

    /// <summary>
    /// A null country falls back to the user's own country code.
    /// </summary>
    public static Task<FriendSummaryData[]> GetNearbyPeople(string country)
        => Zebble.BaseApi.Get<FriendSummaryData[]>(UrlDiscovery.GetNearbyPeopleUrl(User.UserId, country ?? User.CountryCode),
        httpClientAction: httpClient =>
        {
            httpClient.Timeout = GetPeopleTimeout;
        });

    public static Task<FriendDetailsData> GetFriend(string followsHandle) =>
        Zebble.BaseApi.Get<FriendDetailsData>(UrlDiscovery.GetFriendsFriendUrl(User.UserId, followsHandle));
}
