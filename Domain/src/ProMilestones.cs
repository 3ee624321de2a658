/*
 * Builds the static catalog of milestones for the current application version and marks which ones
 * the user has already reached. Load first reads the previously achieved milestones, then turns
 * each id in Milestones.MilestoneIds into a milestone object, keeping only ids the switch
 * recognises, and stores the resulting array in Milestones.All. The achieved entries of that array
 * are then added to Milestones.AchievedMilestones, so both collections rest on the same achieved
 * flags. All shared state lives in static members of the Milestones base, and the class is used
 * through its static Load method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    /// <summary>
    /// The available milestones at this application version.<br />
    /// </summary>
    sealed class ProMilestones : Milestones
    {
        /// <summary>
        /// Private, so the type cannot be created from outside; its work is done by the static Load
        /// method.
        /// </summary>
        private ProMilestones() { }

        /// <summary>
        /// Loads the list of all available milestones at this application version.<br />
        /// </summary>
        internal static void Load()
        {
            // This must run before the catalog is built so that each milestone is created with its
            // achieved flag and gift time. The result is looked up by milestone id through Keys
            // and TryGet and may be null. That is why every use below goes through ?. and falls
            // back to false for the flag or default for the achievedAt value.
            var alreadyAchieved = Milestones.ParseAlreadyAchievedMilestones();
            // The cast gives the switch arms, which yield GoalMilestone, UncoverMilestone or null,
            // the common type Milestone. Id 0 becomes the goal-setting milestone; every other
            // known id becomes a word-count milestone whose wordsCount equals the id. The gift
            // type follows the id: 1000 gives UnlimitedHeartsGift, 2000, 4000, 6000 and 8000 give
            // CertificateGift, and the rest give BaseGift. For example x = 2000 yields "Uncover
            // 2,000 words" (N0 formatting in an English culture), achieved when 2000 is among the
            // parsed keys. An id with no arm, such as 500, maps to null and ExceptNull drops it,
            // so All keeps recognised ids in MilestoneIds order.
            Milestones.All = Milestones.MilestoneIds.Select(x => (Milestone)(x switch
            {
                0 => new GoalMilestone(value: x, title: "Set your Goals", subtitle: @"Stick to a daily practice goal", description: @"Set your daily goals!", achieved: alreadyAchieved?.Keys?.Contains(x) ?? false, gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default), imageMarkup: "rounded-tick"),
                100 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover first {x:N0} words",
                    subtitle: @"become an official WordUpper",
                    description: $"Become an official WordUpper by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @""
                ),
                1000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"1 month Unlimited hearts for a friend",
                    description: $"Get 1 month unlimited hearts for a friend by uncovering {x:N0} words",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new UnlimitedHeartsGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"unlimited-hearts"
                ),
                2000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Your Bronze Certificate of English Knowledge",
                    description: $"By uncovering {x:N0} words, you'll get your first English Knowledge Certificate",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new CertificateGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"bronze-certificate"
                ),
                3000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"1 month Pro for 2 friends",
                    description: $"Get 1 month Pro for 2 friends by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"gift-box"
                ),
                4000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Your Silver Certificate of English Knowledge",
                    description: $"Get your silver certificate of English knowledge by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new CertificateGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"silver-certificate"
                ),
                5000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Unlimited writing feedback for 2 friends",
                    description: $"Get unlimited writing feedback for 2 friends by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"writing-feedback"
                ),
                6000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Your Gold Certificate of English Knowledge",
                    description: $"Get your gold certificate of English knowledge by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new CertificateGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"gold-certificate"
                ),
                7000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Unlimited Chat with Celebrities for 2 Friends",
                    description: $"Get unlimited chat with celebrities for 2 friends by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"unlimited-chat"
                ),
                8000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Your Diamond Certificate of English Knowledge",
                    description: $"Get your diamond certificate of English knowledge by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new CertificateGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"diamond-certificate"
                ),
                9000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"Access to Exam word lists for 2 Friends",
                    description: $"Get access to exam word lists for 2 friends by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"exam-words"
                ),
                10000 => new UncoverMilestone(
                    value: x,
                    title: $"Uncover {x:N0} words",
                    subtitle: @"You are officially a master WordUpper",
                    description: $"Become a master WordUpper by uncovering {x:N0} words!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @""
                ),
                24000 => new UncoverMilestone(
                    value: x,
                    title: $"Completed knowledge map",
                    subtitle: @"Uncover all words you need in your life",
                    description: $"Uncover all words you need in your life!",
                    achieved: alreadyAchieved?.Keys?.Contains(x) ?? false,
                    wordsCount: x,
                    gift: new BaseGift(achievedAt: alreadyAchieved?.TryGet(x) ?? default),
                    imageMarkup: @"complete-map"
                ),
                _ => null
            })).ExceptNull().ToArray();

            // This runs after All is assigned, so the achieved list is derived from the newly
            // built catalog. Milestone is a reference type, since the switch can yield null for
            // it, which means the list holds the same instances as All and not copies. Any later
            // change to a milestone's state is therefore visible through both collections.
            Milestones.AchievedMilestones.AddRange(Milestones.All.Where(x => x.Achieved));
        }
    }
}
