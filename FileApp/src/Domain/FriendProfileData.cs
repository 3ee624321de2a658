/*
 * Builds a friend's profile view from the server's details and the current user. It includes the
 * words each side knows that the other has not learnt yet.
 */
namespace Domain;

using System.Linq;

internal partial class FriendProfileData
{
    public string Handle { get; set; }
    public string DisplayName { get; set; }
    public string Avatar { get; set; }
    public string SubscriptionId { get; set; }
    public int[] Known { get; set; }
    public int[] Learning { get; set; }
    public int[] Unknown { get; set; }
    public FriendProfileProgressData FriendProgress { get; set; }
    public FriendProfileProgressData UserProgress { get; set; }

    public bool Rejected { get; set; }
    public bool Favourite { get; set; }

    /// <summary>
    /// data may be null, which leaves the texts null, the lists empty, the counts zero and the
    /// flags false; user must not be null.
    /// </summary>
    public static FriendProfileData Of(FriendDetailsData data, User user) => new FriendProfileData
    {
        Handle = data?.Handle,
        DisplayName = data?.DisplayName,
        Avatar = data?.Avatar,
        SubscriptionId = data?.SubscriptionId,

        Known = data?.Known ?? [],
        Learning = data?.Learning ?? [],
        Unknown = data?.Unknown ?? [],
        FriendProgress = new()
        {
            Known = SharedWordTexts(data?.Known, user.Learnings.NotYetLearnt(WordType.LearningItem).Select(x => x.WordId).ToArray()),
            Uncovered = data?.Uncovered ?? 0,
            CurrentWeekProgress = data?.CurrentWeekProgress ?? 0
        },
        UserProgress = new()
        {
            Known = SharedWordTexts(user.Known.Ids, data?.NotYetLearnt),
            Uncovered = user.Known.Count() + user.Unknown.Count(),
            CurrentWeekProgress = user.DailySeconds.Last7DaysPeriod(),
        },
        Rejected = data?.Rejected ?? false,
        Favourite = data?.Favourite ?? false,
    };

    /// <summary>
    /// The texts of the words whose ids stand in both lists.
    /// </summary>
    static string[] SharedWordTexts(int[] ids, int[] others) => ids.OrEmpty().Intersect(others.OrEmpty()).Select(Words.ById).ExceptNull().Select(x => x.Text).ToArray();
}

internal class FriendProfileProgressData
{
    public string[] Known { get; set; }
    public int Uncovered { get; set; }
    public int CurrentWeekProgress { get; set; }
}
