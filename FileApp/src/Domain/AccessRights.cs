using System.Linq;

namespace Domain
{
    /// <summary>
    /// The restricted sections a user without Pro may open: those that their achieved milestones
    /// unlock. LoadTable reads them again after the milestones or the subscription change.
    /// </summary>
    static class AccessRights
    {
        public static RestrictedSection[] Table { get; private set; } = new RestrictedSection[0];

        public static void LoadTable() => Table = Milestones.GetAllAccessibleSections().Distinct().ToArray();

        /// <summary>Whether the user may open the section: with Pro, or where an achieved milestone unlocks it.</summary>
        public static bool HasAccess(this Zebble.Billing.BillingContext billing, RestrictedSection section) => billing.HasPro() || Table.Contains(section);
    }
}
