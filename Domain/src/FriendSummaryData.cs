/*
 * A record of settable properties describing a friend: handle, display name, avatar, subscription
 * id and current-week progress.
 */
namespace Domain
{
    public record FriendSummaryData
    {
        public string Handle { get; set; }
        public string DisplayName { get; set; }
        public string Avatar { get; set; }
        public string SubscriptionId { get; set; }
        public int CurrentWeekProgress { get; set; }
    }
}
