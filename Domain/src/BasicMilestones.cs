/*
 * Builds the static milestone catalogue by mapping each id from MilestoneIds to a milestone with
 * its title, subtitle, description, gift and icon name. Already achieved milestones are read once
 * by ParseAlreadyAchievedMilestones and used both to set each milestone's achieved flag and to
 * seed its gift's value. Ids with no matching case are dropped, and the achieved milestones are
 * then appended to AchievedMilestones. Load must run before All or AchievedMilestones are read,
 * since it is what fills them.
 */
using Olive;
using System.Linq;

namespace Domain
{
    /// <summary>
    /// Holds no instance state; everything it produces goes into the static collections it
    /// inherits.
    /// </summary>
    internal sealed class BasicMilestones : Milestones
    {
        /// <summary>
        /// A private constructor, so the class is used only through the static Load.
        /// </summary>
        BasicMilestones() { }

        /// <summary>
        /// Replaces All with a freshly built array, then appends the achieved subset to
        /// AchievedMilestones.
        /// </summary>
        internal static void Load()
        {
            // May be null, so most lookups below use null-conditional access, and a missing entry
            // makes a milestone not achieved and gives its gift the default value.
            var alreadyAchieved = ParseAlreadyAchievedMilestones();

            // The index argument is not used; each id is matched on its value. Id 0 becomes a goal
            // milestone, and the other ids become uncover milestones whose word target is the id
            // itself. For example, 1000 yields a target of 1000 with an unlimited-hearts gift. The
            // one exception is 24000, whose target is the current count of all words rather than
            // 24000. Any other id maps to null and is removed by ExceptNull, so All keeps the
            // order of MilestoneIds minus the unknown ids.
            All = MilestoneIds.Select<int, Milestone>((x, i) => x switch
            {
                0 => new GoalMilestone(x, "Set your goals", "Subtitle", "Set your daily goals!",
                    alreadyAchieved?.Keys?.Contains(x) == true, new BaseGift(alreadyAchieved?.TryGet(x) ?? default), "rounded-tick"),
                100 => new UncoverMilestone(x, string.Format("Uncover first {0:N0} words", x), "become an official WordUpper",
                        string.Format("Become an official WordUpper by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x) ?? default), ""),
                1000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Unlimited hearts for a month",
                    string.Format("By uncovering {0:N0} words, you'll have unlimited hearts", x),
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new UnlimitedHeartsGift(alreadyAchieved?.TryGet(x) ?? default), "unlimited-hearts"),
                2000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Your Bronze Certificate of English Knowledge",
                        string.Format("By uncovering {0:N0} words, you'll get your first English Knowledge Certificate", 2000), alreadyAchieved?.Keys?.Contains(x) == true,
                        x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "bronze-certificate"),
                3000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Topics & Wordlists free for a month",
                            string.Format("Get Topics & Wordlists free for a month by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new TopicsGift(alreadyAchieved.TryGet(x)), "topics"),
                4000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Your Silver Certificate of English Knowledge",
                            string.Format("Get your silver certificate of English knowledge by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "silver-certificate"),
                5000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Unlimited writing feedback for a month",
                            string.Format("Get unlimited writing feedback for a month by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new UnlimitedWritingFeedbackGift(
                                alreadyAchieved?.TryGet(x) ?? default), "writing-feedback"),
                6000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Your Gold Certificate of English Knowledge",
                            string.Format("Get your gold certificate of English knowledge by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(
                                alreadyAchieved?.TryGet(x) ?? default), "gold-certificate"),
                7000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Unlimited Chat with celebrities for a month",
                            string.Format("Get unlimited chat with celebrities for a month by uncovering {0:N0} words!", x),
                            alreadyAchieved?.Keys?.Contains(x) == true, x, new UnlimitedChatGift(alreadyAchieved?.TryGet(x) ?? default), "unlimited-chat"),
                8000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Your Diamond Certificate of English Knowledge",
                            string.Format("Get your diamond certificate of English knowledge by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true,
                            x, new CertificateGift(alreadyAchieved?.TryGet(x) ?? default), "diamond-certificate"),
                9000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "Access to Exam word lists for 2 Friends",
                            string.Format("Get access to exam word lists for 2 friends by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new
                                ExamsGift(alreadyAchieved?.TryGet(x) ?? default), "exam-words"),
                10000 => new UncoverMilestone(x, string.Format("Uncover {0:N0} words", x), "You are officially a master WordUpper",
                            string.Format("Become a master WordUpper by uncovering {0:N0} words!", x), alreadyAchieved?.Keys?.Contains(x) == true, x, new
                                BaseGift(alreadyAchieved?.TryGet(x) ?? default), ""),
                24000 => new UncoverMilestone(x, "Completed knowledge map", "Uncover all words you need in your life", "Uncover all words you need in your life!", alreadyAchieved?.Keys?.Contains(x) == true,
                            Words.AllWords().Count(), new BaseGift(alreadyAchieved?.TryGet(x) ?? default), "complete-map"),
                _ => null
            })
                    .ExceptNull()
                    .ToArray();

            // Appends rather than replaces, so entries already in AchievedMilestones stay there.
            AchievedMilestones.AddRange(All.Where(x => x.Achieved));
        }
    }
}
