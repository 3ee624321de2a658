namespace Intro
{
    /// <summary>
    /// The base of the single-question setting pages (goal, accent, account info, ...): a
    /// BaseSettingPage whose content goes into Wrapper.
    /// </summary>
    public abstract class GoalPage : BaseSettingPage
    {
    }
}
