/*
 * Extension methods that record a user's outcome on a word. Each one adds the word to the
 * recent-review list and updates today's lists. When the Learning's own Set…Today or TryUpdate…
 * call reports a change, it writes the Learning back into the session's Learnings map under its
 * WordId. Remembered and Forgot also mark the word as decided in Today, so a looked-up state from
 * earlier in the day no longer counts.
 */
using System;
using Olive;

namespace Domain;

public static class KnowledgeState
{
    public static LearnLaterFlagFile LearnLater = new("LearnLater");

    public static event Action Changed;

    public static void Remembered(this Learning @this, bool fromDefinition = false)
    {
        Today.Decide(@this.Word);

        Recently.Reviewed.Add(@this.Word);

        if (@this.SetRememberedToday())
        {
            UserSession.Current.Learnings[@this.WordId] = @this;

            // A RememberCount of exactly 1 files the word under today's Learnt list; any other
            // count files it under Remembered.
            if (@this.RememberCount == 1) Today.Learnt.Add(@this.Word);
            else Today.Remembered.Add(@this.Word);
        }

        if (!fromDefinition)
            Today.ChallengesReview.Add(@this.Word);
    }

    public static void LookedUp(this Learning @this)
    {
        Recently.Reviewed.Add(@this.Word);

        if (@this.SetLookedUpToday())
            UserSession.Current.Learnings[@this.WordId] = @this;
    }

    public static void Exposed(this Learning @this)
    {
        Recently.Reviewed.Add(@this.Word);
        Today.ChallengesReview.Add(@this.Word);

        if (@this.SetExposedToday())
            UserSession.Current.Learnings[@this.WordId] = @this;
    }

    public static bool Forgot(this Learning @this, int punishment)
    {
        Today.Decide(@this.Word);
        var consolidated = @this.TryUpdateDayLastForgot();

        if (consolidated || @this.EverLearnt())
        {
            // The count is clamped at 1 before the byte cast: 5 with punishment 2 gives 3, and 2
            // with punishment 4 gives 1.
            @this.RememberCount = (byte)(@this.RememberCount - punishment).LimitMin(1);
            UserSession.Current.Learnings[@this.WordId] = @this;
            Today.ChallengesReview.Add(@this.Word);
        }

        return consolidated;
    }
}
