/*
 * A milestone pairs a target with an optional gift. Achieving it or claiming its gift adds it to
 * the shared set in Milestones, which serialises that set into the user session. Both subclasses
 * subscribe to a static event in their constructor and evaluate once right away: GoalMilestone is
 * achieved when the user's daily goal is positive, and UncoverMilestone when the uncovered-word
 * total exceeds its limit, which also raises UncoverMilestoneAchieved. Once Achieved is true,
 * later events leave it unchanged. Dispose must be called to remove the event subscription.
 */
using System;
using Olive;

namespace Domain;

public class Milestone(int id, string target, string reward, string description, bool achieved, BaseGift gift, string imageSource)
    : IDisposable
{
    public static Action<Milestone> UncoverMilestoneAchieved;
    protected static User User => UserSession.Current;

    public readonly int Id = id;
    /// <summary>
    /// An empty image source falls back to the current user's image URL.
    /// </summary>
    public readonly string Target = target, Reward = reward, Description = description, ImageSource = imageSource.IsEmpty() ? User.ImageUrl() : imageSource;
    public readonly BaseGift Gift = gift;
    public bool Achieved = achieved;

    /// <summary>
    /// This "Id,ActivationDate" text is what Milestones stores and later splits on the comma. With
    /// a null Gift it becomes "5,", which parses back to a default date.
    /// </summary>
    public override string ToString() => $"{Id},{Gift}";

    public void SaveMilestoneState() => Milestones.SaveMilestoneState(this);

    public RestrictedSection[] GetAccessibleSections() => Gift.GetAccessibleSections();

    public void ClaimGift()
    {
        if (Gift.AlreadyClaimed()) return;
        Gift.Claim();
        SaveMilestoneState();
    }

    public bool GiftAlreadyClaimed() => Gift.AlreadyClaimed();

    public virtual void Dispose() => GC.SuppressFinalize(this);
}

class GoalMilestone : Milestone
{
    public GoalMilestone(int value, string title, string subtitle, string description, bool achieved, BaseGift gift = null, string imageMarkup = null)
        : base(value, title, subtitle, description, achieved, gift, imageMarkup)
    {
        User.GoalChanged += GoalChanged;
        GoalChanged(User.GoalMinsPerDay);
    }

    void GoalChanged(int newGoal)
    {
        if (Achieved) return;

        if (newGoal > 0)
        {
            Achieved = true;
            SaveMilestoneState();
        }
        else Achieved = false;
    }

    public override void Dispose()
    {
        User.GoalChanged -= GoalChanged;
        base.Dispose();
    }
}

class UncoverMilestone : Milestone
{
    public readonly int UncoverLimit;

    public UncoverMilestone(int value, string title, string subtitle, string description, bool achieved, int wordsCount, BaseGift gift = null, string imageMarkup = "")
        : base(value, title, subtitle, description, achieved, gift, imageMarkup)
    {
        UncoverLimit = wordsCount;
        Progress.ProgressChanged += UncoverCountChanged;
        UncoverCountChanged();
    }

    void UncoverCountChanged()
    {
        if (Achieved) return;

        // The check is strict: with UncoverLimit 100, exactly 100 uncovered words does not achieve
        // the milestone.
        if (Knowledge.TotalUncovered() > UncoverLimit)
        {
            Achieved = true;
            SaveMilestoneState();
            UncoverMilestoneAchieved?.Invoke(this);
        }
        else Achieved = false;
    }

    public override void Dispose()
    {
        Progress.ProgressChanged -= UncoverCountChanged;
        base.Dispose();
    }
}
