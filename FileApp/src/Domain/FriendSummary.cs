/*
 * Row data for people lists, with a shared base and a factory per kind. Friends and nearby people
 * take their fields from server summaries, and the user row is built from the signed-in user.
 */
namespace Domain;

using Olive;

public abstract class PeopleSummary
{
    public int Position { get; set; }
    public string Handle { get; set; }
    public string DisplayName { get; set; }
    public string Avatar { get; set; }
    public int CurrentWeekProgress { get; set; }

    public abstract bool HasPro { get; }
}

internal class FriendSummary : PeopleSummary
{
    public string SubscriptionId { get; set; }

    /// <summary>
    /// A person has Pro when the server sent any subscription id.
    /// </summary>
    public override bool HasPro => SubscriptionId.HasValue();

    public static FriendSummary Of(FriendSummaryData data) => new FriendSummary
    {
        Handle = data.Handle,
        DisplayName = data.DisplayName,
        Avatar = data.Avatar,
        SubscriptionId = data.SubscriptionId,
        CurrentWeekProgress = data.CurrentWeekProgress
    };
}

internal class UserSummary : PeopleSummary
{
    /// <summary>
    /// No handle is set, and all three factories leave Position at zero.
    /// </summary>
    public static UserSummary Of(User user) => new UserSummary
    {
        Avatar = user.ImageUrl(),
        DisplayName = "You",
        CurrentWeekProgress = user.DailySeconds.Last7DaysPeriod(),
    };

    /// <summary>
    /// Pro status comes from the session, not from a subscription id.
    /// </summary>
    public override bool HasPro => UserSession.HasPro();
}

internal class NearBySummary : PeopleSummary
{
    public string SubscriptionId { get; set; }

    public override bool HasPro => SubscriptionId.HasValue();

    public static NearBySummary Of(FriendSummaryData data) => new NearBySummary
    {
        Handle = data.Handle,
        DisplayName = data.DisplayName,
        Avatar = data.Avatar,
        SubscriptionId = data.SubscriptionId,
        CurrentWeekProgress = data.CurrentWeekProgress
    };
}
