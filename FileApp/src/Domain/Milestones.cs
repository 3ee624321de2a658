/*
 * Keeps the static registry of loaded milestones and the set of achieved ones. It persists that
 * set on the current user session as a '|'-joined string of each milestone's ToString. Subclass
 * Load methods fill All and seed the achieved set from the parsed session string. Reload disposes
 * the old milestones so their event handlers detach, clears both collections, and loads the basic
 * set only when billing has loaded and the user has no Pro.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using WordAPI;
using SolveRio;
using Zebble.Billing;

namespace Domain
{
    internal abstract class Milestones
    {
        protected static int[] MilestoneIds = { 0, 100, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 24000 };
        public static Milestone[] All { get; protected set; } = Array.Empty<Milestone>();
        protected static HashSet<Milestone> AchievedMilestones = new HashSet<Milestone>();
        
        /// <summary>
        /// These lookups rely on All being in ascending id order, as ProMilestones builds it from
        /// MilestoneIds.
        /// </summary>
        public static Milestone LastAchievedMilestone => All.LastOrDefault(x => x.Achieved);
        public static Milestone NextMilestone => All.FirstOrDefault(x => !x.Achieved);
        public static Milestone LastMilestone => All.LastOrDefault();
        
        public static void SaveMilestoneState(Milestone milestone)
        {
            // Milestone doesn't override equality, so the set compares instances by reference and
            // re-saving the same instance adds no second entry.
            AchievedMilestones.Add(milestone);
            UserSession.Current.AchievedMilestones = AchievedMilestones.ToString("|");
        }

        protected static Dictionary<int, DateTime> ParseAlreadyAchievedMilestones()
        {
            
            if (!string.IsNullOrEmpty(UserSession.Current.AchievedMilestones))
                return UserSession.Current.AchievedMilestones.Split('|').Select(x =>
                {
                    var s = x.Split(",");
                    // Each entry is "id,date"; the id becomes the key and the date its value, and
                    // a repeated id makes ToDictionary throw.
                    return new { Id = s[0].FastToInt(), ActivationDate = s[1] is { } ? DateTime.Parse(s[1]) : new DateTime() };
                }).ToDictionary(x=>x.Id, x=>x.ActivationDate);
            return new Dictionary<int, DateTime>();
        }

        /// <summary>
        /// Only achieved milestones contribute sections; null section arrays are dropped before
        /// flattening.
        /// </summary>
        public static RestrictedSection[] GetAllAccessibleSections() => AchievedMilestones
            .Select(x => x.GetAccessibleSections()).ExceptNull().SelectMany(x => x).ToArray();

        public static bool IsLoaded => All.HasAny();

        public static void Reload()
        {
            foreach (var milestone in All) milestone.Dispose();
            All = Array.Empty<Milestone>();
            AchievedMilestones.Clear();
            if (!BillingContext.Current.IsLoaded || BillingContext.Current.HasPro()) return;
            BasicMilestones.Load();
        }
    }
}
