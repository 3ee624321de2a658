/*
 * Static registry of the loaded milestones and of those achieved this session. SaveMilestoneState
 * adds a milestone to the set and rewrites the session's AchievedMilestones as the set's entries
 * joined by '|'. ParseAlreadyAchievedMilestones turns that string back into a map from id to
 * activation date. Reload disposes and clears everything, then loads the basic milestones only for
 * users without Pro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain;

public abstract class Milestones
{
    public static Milestone[] All { get; protected set; } = [];
    /// <summary>
    /// LastAchievedMilestone and NextMilestone depend on the order in which All was filled.
    /// </summary>
    public static Milestone LastAchievedMilestone => All.LastOrDefault(x => x.Achieved);
    public static Milestone NextMilestone => All.FirstOrDefault(x => !x.Achieved);
    public static Milestone LastMilestone => All.LastOrDefault();

    protected static HashSet<Milestone> AchievedMilestones = [];

    protected static int[] MilestoneIds = [0, 100, 1_000, 2_000, 3_000, 4_000, 5_000, 6_000, 7_000, 8_000, 9_000, 10_000, 24_000];

    public static void SaveMilestoneState(Milestone milestone)
    {
        AchievedMilestones.Add(milestone);
        UserSession.Current.AchievedMilestones = AchievedMilestones.ToString("|");
    }

    protected static Dictionary<int, DateTime> ParseAlreadyAchievedMilestones()
    {
        // Example: "100,<date>|1000," gives {100: date, 1000: default}. A missing or empty date
        // becomes default, and for a repeated id the first entry wins.
        return UserSession.Current.AchievedMilestones.OrEmpty().Split('|').Trim()
            .Select(x => x.Split(','))
            .Select(x => (Id: x[0].FastToInt(), ActivationDate: x.Length < 2 || x[1].IsEmpty() ? default : DateTime.Parse(x[1])))
            .GroupBy(x => x.Id).Select(x => x.First())
            .ToDictionary(x => x.Id, x => x.ActivationDate);
    }

    public static RestrictedSection[] GetAllAccessibleSections()
    {
        return AchievedMilestones.Select(x => x.GetAccessibleSections()).ExceptNull()
            .SelectMany(x => x).ToArray();
    }

    public static bool IsLoaded => All.Any();

    public static void Reload()
    {
        foreach (var milestone in All) milestone.Dispose();
        All = [];
        AchievedMilestones.Clear();
        if (UserSession.HasPro()) return;
        BasicMilestones.Load();
    }
}
