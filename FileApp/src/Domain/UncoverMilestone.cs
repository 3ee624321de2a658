/*
 * Marks a milestone achieved once the total number of uncovered words exceeds its limit. It checks
 * at construction and on every progress change until disposed. On first achievement it saves state
 * and raises the static UncoverMilestoneAchieved notification.
 */
namespace Domain
{
    using Olive;
    using System;

    internal class UncoverMilestone : Milestone
    {
        public readonly int UncoverLimit;

        public UncoverMilestone(int id, string target, string reward, string description, bool achieved, int uncoverLimit, BaseGift gift = null, string imageSource = "") : base(id, target, reward, description, achieved, gift, imageSource)
        {
            UncoverLimit = uncoverLimit;
            Progress.ProgressChanged += UncoverCountChanged;
            UncoverCountChanged();
        }

        void UncoverCountChanged()
        {
            if (Achieved) return;
            // The comparison is strict: with limit 100, 100 uncovered words are not enough but 101
            // are.
            if (Knowledge.TotalUncovered() > UncoverLimit)
            {
                Achieved = true;
                SaveMilestoneState();
                UncoverMilestoneAchieved?.Invoke(this);
                return;
            }
            Achieved = false;
        }

        public override void Dispose() => Progress.ProgressChanged -= UncoverCountChanged;
    }
}
