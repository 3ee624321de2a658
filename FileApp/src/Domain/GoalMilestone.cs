/*
 * Marks the milestone achieved once the current user's daily goal in minutes is positive,
 * listening for goal changes from construction until Dispose detaches the handler.
 */
namespace Domain
{
    using Olive;

    internal class GoalMilestone : Milestone
    {
        public GoalMilestone(int id, string target, string reward, string description, bool achieved, BaseGift gift = null, string imageSource = null) : base(id, target, reward, description, achieved, gift, imageSource)
        {
            User.GoalChanged += GoalChanged;
            // Checks the goal once now, so a goal set earlier achieves it at once; after that,
            // resetting the goal to 0 never undoes it.
            GoalChanged(User.GoalMinsPerDay);
        }

        void GoalChanged(int newGoal)
        {
            if (Achieved) return;
            if (newGoal > 0)
            {
                Achieved = true;
                SaveMilestoneState();
                return;
            }
            Achieved = false;
        }

        public override void Dispose() => User.GoalChanged -= GoalChanged;
    }
}
