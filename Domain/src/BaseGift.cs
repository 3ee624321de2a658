/*
 * Models time-limited rewards: a gift holds the date it became active, and subclasses supply how
 * many days it lasts and which restricted sections it unlocks. Claim stamps the current UTC time
 * and raises the static GiftClaimed callback. GetAccessibleSections returns the subclass's
 * sections only while today falls within Duration days of that date, and returns null otherwise.
 */
using System;
using Olive;

namespace Domain;

public class BaseGift(DateTime achievedAt)
{
    public DateTime ActivationDate { get; private set; } = achievedAt;
    public static Action GiftClaimed;

    public override string ToString() => $"{ActivationDate}";

    public virtual void Claim()
    {
        ActivationDate = DateTime.UtcNow;
        GiftClaimed?.Invoke();
    }

    public virtual int Duration { get; }
    public virtual RestrictedSection[] AccessibleSections { get; }

    /// <summary>
    /// The comparison is inclusive and uses dates only. A gift activated on the 1st with Duration
    /// 30 returns its sections through the 31st and null from the 32nd. An unclaimed gift, with a
    /// default ActivationDate, always yields null.
    /// </summary>
    public virtual RestrictedSection[] GetAccessibleSections() =>
        (ActivationDate != default && DateTime.UtcNow.Date.IsBeforeOrEqualTo(ActivationDate.Date.AddDays(Duration))) ? AccessibleSections : null;

    /// <summary>
    /// The default DateTime marks a gift as not claimed, so a gift constructed with a real date
    /// already counts as claimed.
    /// </summary>
    public bool AlreadyClaimed() => ActivationDate != default;
}

class UnlimitedHeartsGift(DateTime achievedAt) : BaseGift(achievedAt)
{
    public override int Duration => 30;

    public override void Claim()
    {
        HeartTransaction.Earn(HeartTransaction.Milestone, notify: true, $"{ShortGuid.NewGuid()}");
        base.Claim();
    }

    public static int HeartCount => int.MaxValue;
}

class TopicsGift(DateTime activationDate) : BaseGift(activationDate)
{
    public override int Duration => 30;
    public override RestrictedSection[] AccessibleSections => [RestrictedSection.Topics];
}

class ExamsGift(DateTime activationDate) : BaseGift(activationDate)
{
    public override int Duration => 30;
    public override RestrictedSection[] AccessibleSections => [RestrictedSection.Exams];
}

class CertificateGift(DateTime achievedAt) : BaseGift(achievedAt)
{
}

class UnlimitedWritingFeedbackGift(DateTime activationDate) : BaseGift(activationDate)
{
    public override int Duration => 30;
    public override RestrictedSection[] AccessibleSections => [RestrictedSection.WritingFeedback];
}

class UnlimitedChatGift(DateTime activationDate) : BaseGift(activationDate)
{
    public override int Duration => 30;
    public override RestrictedSection[] AccessibleSections => [RestrictedSection.FantasyChat];
}
