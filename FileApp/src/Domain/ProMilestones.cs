/*
 * Builds the milestone list from the shared id table, mapping each known id to a fixed goal or
 * uncover milestone with its texts, gift type and image name. Any id found in the session's stored
 * achievements starts out achieved. Id 0 becomes the goal milestone, every other listed id becomes
 * an uncover milestone, and an id without a case would be dropped. Once All is set, its achieved
 * milestones are copied into the shared achieved set.
 */
namespace Domain
{
    using System;
    using System.Collections.Generic;
    using SolveRio;
    using Olive;
    using System.Linq;

    sealed class ProMilestones : Milestones
    {
        /// <summary>
        /// The private constructor leaves the static Load as the only way in.
        /// </summary>
        ProMilestones() { }
        internal static void Load()
        {
            // Maps each stored id to its activation date, or is empty when the session holds
            // nothing.
            var alreadyAchieved = ParseAlreadyAchievedMilestones();
            // Each id doubles as the uncover limit, and the milestone is achieved only when total
            // uncovered words exceed it, so id 1000 needs 1001 words. With comma grouping, {x:N0}
            // renders 1000 as "1,000". Each constructor checks its condition immediately, so a
            // milestone can become achieved and add itself to the achieved set through
            // SaveMilestoneState while this projection is still running.
            All = MilestoneIds.Select(x => x switch
            {
                0 => new GoalMilestone(x, "Set your Goals",
                    "Stick to a daily practice goal",
                    "Set your daily goals!", alreadyAchieved?.Keys?.Contains(x) == true, new BaseGift(alreadyAchieved?.TryGet(x)), "rounded-tick"),
                100 => new UncoverMilestone(x, $"Uncover first {x:N0} words"
                    , "become an official WordUpper",
                    $"Become an official WordUpper by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), ""),

                1000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                   $"1 month Unlimited hearts for a friend",
                    $"Get 1 month unlimited hearts for a friend by uncovering {x:N0} words",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new UnlimitedHeartsGift(alreadyAchieved?.TryGet(x)), "unlimited-hearts"),

                2000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                   $"Your Bronze Certificate of English Knowledge",
                    $"By uncovering {x:N0} words, you'll get your first English Knowledge Certificate",
                   alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(alreadyAchieved?.TryGet(x)), "bronze-certificate"),

                3000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"1 month Pro for 2 friends",
                    $"Get 1 month Pro for 2 friends by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), "gift-box"),

                4000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Your Silver Certificate of English Knowledge",
                    $"Get your silver certificate of English knowledge by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(alreadyAchieved?.TryGet(x)), "silver-certificate"),

                5000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Unlimited writing feedback for 2 friends",
                    $"Get unlimited writing feedback for 2 friends by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), "writing-feedback"),

                6000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Your Gold Certificate of English Knowledge",
                    $"Get your gold certificate of English knowledge by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(alreadyAchieved?.TryGet(x)), "gold-certificate"),

                7000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Unlimited Chat with Celebrities for 2 Friends",
                    $"Get unlimited chat with celebrities for 2 friends by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), "unlimited-chat"),

                8000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Your Diamond Certificate of English Knowledge",
                    $"Get your diamond certificate of English knowledge by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new CertificateGift(alreadyAchieved?.TryGet(x)), "diamond-certificate"),

                9000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"Access to Exam word lists for 2 Friends",
                    $"Get access to exam word lists for 2 friends by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), "exam-words"),

                10000 => new UncoverMilestone(x, $"Uncover {x:N0} words",
                    $"You are officially a master WordUpper",
                    $"Become a master WordUpper by uncovering {x:N0} words!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), ""),

                24000 => new UncoverMilestone(x, "Completed knowledge map",
                    "Uncover all words you need in your life",
                    "Uncover all words you need in your life!",
                    alreadyAchieved?.Keys?.Contains(x) == true, x, new BaseGift(alreadyAchieved?.TryGet(x)), "complete-map"),

                _ => null
            }).ExceptNull().ToArray();
            // Adding into the HashSet leaves milestones already added by their own constructors
            // without duplicates.
            AchievedMilestones.AddRange(All.Where(x => x.Achieved));
        }
    }
}
