/*
 * Builds the fixed set of milestones from a list of numeric ids and marks the ones already
 * reached. Load first reads the earlier achieved milestones, then maps each id it knows to a goal
 * or word-uncover milestone with its texts, gift and icon key, and drops ids that have no case.
 * The result replaces the inherited All collection, and the achieved ones are added to
 * AchievedMilestones.
 */
namespace Domain
{
    using System.Linq;

    internal sealed class BasicMilestones : Milestones
    {
        /// <summary>
        /// The private constructor keeps the class from being created; it is used only through its
        /// static Load.
        /// </summary>
        BasicMilestones() { }

        internal static void Load()
        {
            // This runs before the mapping because every milestone's achieved flag and gift value
            // come from it. If it yields null, the null-conditional chains make every milestone
            // unachieved and give every gift default.
            var alreadyAchieved = ParseAlreadyAchievedMilestones();
            // Each id becomes a milestone only through a matching case. Any other id maps to null,
            // and ExceptNull then removes it, so All holds only the listed ids, in the order of
            // MilestoneIds. Uncover milestones use the id itself as the word target (for example,
            // 2000 means 2,000 words). The 24000 case is different: its target is the count of
            // Words.AllWords(), so the id serves only as a key. Each gift gets the value TryGet
            // returns for the id, or default when that value or the map is null.
            All = MilestoneIds.Select((x, i) => x switch
         {
             0 => new GoalMilestone(x, "Set your goals", "Subtitle", "Set your daily goals!", alreadyAchieved?.Keys?.Contains(x) ?? false, new BaseGift(alreadyAchieved?.TryGet(x) ?? default), "rounded-tick"),
             100 => new UncoverMilestone(x, $"Uncover first {x:N0} words", "become an official WordUpper", $"Become an official WordUpper by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new BaseGift(alreadyAchieved?.TryGet(x) ?? default), ""),
             1000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Unlimited hearts for a month", $"By uncovering {x:N0} words, you'll have unlimited hearts", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new UnlimitedHeartsGift(alreadyAchieved?.TryGet(x) ?? default), "unlimited-hearts"),
             2000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Your Bronze Certificate of English Knowledge", $"By uncovering {x:N0} words, you'll get your first English Knowledge Certificate", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "bronze-certificate"),
             3000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Topics & Wordlists free for a month", $"Get Topics & Wordlists free for a month by uncovering {x:N0} words!", (alreadyAchieved?.Keys?.Contains(x) ?? false), x, new TopicsGift(alreadyAchieved?.TryGet(x) ?? default), "topics"),
             4000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Your Silver Certificate of English Knowledge", $"Get your silver certificate of English knowledge by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "silver-certificate"),
             5000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Unlimited writing feedback for a month", $"Get unlimited writing feedback for a month by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new UnlimitedWritingFeedbackGift(alreadyAchieved?.TryGet(x) ?? default), "writing-feedback"),
             6000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Your Gold Certificate of English Knowledge", $"Get your gold certificate of English knowledge by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "gold-certificate"),
             7000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Unlimited Chat with celebrities for a month", $"Get unlimited chat with celebrities for a month by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new UnlimitedChatGift(alreadyAchieved?.TryGet(x) ?? default), "unlimited-chat"),
             8000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Your Diamond Certificate of English Knowledge", $"Get your diamond certificate of English knowledge by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "diamond-certificate"),
             9000 => new UncoverMilestone(x, $"Uncover {x:N0} words", "Access to Exam word lists for 2 Friends", $"Get access to exam word lists for 2 friends by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new ExamsGift(alreadyAchieved?.TryGet(x) ?? default), "exam-words"),
             10000 => new UncoverMilestone(x, $"Uncover {x:N0} words", $"You are officially a master WordUpper", $"Become a master WordUpper by uncovering {x:N0} words!", alreadyAchieved?.Keys?.Contains(x) ?? false, x, new BaseGift(alreadyAchieved?.TryGet(x) ?? default), ""),
             24000 => new UncoverMilestone(x, "Completed knowledge map", "Uncover all words you need in your life", "Uncover all words you need in your life!", alreadyAchieved?.Keys?.Contains(x) ?? false, Words.AllWords().Count(), new BaseGift(alreadyAchieved?.TryGet(x) ?? default), "complete-map"),
             _ => null
         }).ExceptNull().ToArray();
            // Only milestones whose achieved flag was set from the parsed map are added, and they
            // keep the order of All.
            AchievedMilestones.AddRange(All.Where(x => x.Achieved));
        }
    }
}
