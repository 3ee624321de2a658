/*
 * Holds one milestone's fixed display texts, image, gift and achieved flag, and routes gift claims
 * and persistence through the shared Milestones store. Subclasses subscribe to events in their
 * constructors and unsubscribe by overriding Dispose, which does nothing here.
 */
using Newtonsoft.Json;
using Olive;
using System;
using SolveRio;

namespace Domain
{
    internal class Milestone : IDisposable
    {
        public static Action<Milestone> UncoverMilestoneAchieved;
        public readonly int Id;
        public readonly string Target, Reward, Description;
        public readonly string ImageSource;
        public readonly BaseGift Gift;
        public bool Achieved;
        protected User User => UserSession.Current;
        public Milestone(int id, string target, string reward, string description, bool achieved, BaseGift gift, string imageSource)
        {
            Id = id;
            Target = target;
            Reward = reward;
            Description = description;
            // A null or empty image source falls back to the current user's image URL.
            ImageSource = imageSource.IsEmpty() ? User.ImageUrl() : imageSource;
            Achieved = achieved;
            Gift = gift;
        }

        /// <summary>
        /// Milestones persists this "Id,Gift" text joined by '|', and its parser reads the part
        /// after the comma back as a date.
        /// </summary>
        public override string ToString() => $"{Id},{Gift}";

        public void SaveMilestoneState() => Milestones.SaveMilestoneState(this);

        public RestrictedSection[] GetAccessibleSections() => Gift.GetAccessibleSections();

        public void ClaimGift()
        {
            // A second claim does nothing; state is saved only after a new claim.
            if (Gift.AlreadyClaimed()) return;
            Gift.Claim();
            SaveMilestoneState();
        }
        public bool GiftAlreadyClaimed() => Gift.AlreadyClaimed();

        public virtual void Dispose() { }
    }
}
