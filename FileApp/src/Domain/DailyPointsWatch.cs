/*
 * Decides whether the current second counts as learning time. Once a day, it records the previous
 * day's learning time as a bucketed analytics value.
 */
namespace Domain;

using Olive;
using UI.Pages;
using Zebble;
using Zebble.Services;

internal partial class DailyPointsWatch
{
    private static DateTimeFlagFile LatestTimeLogDay = new(nameof(LatestTimeLogDay));

    /// <summary>
    /// The number of seconds since the last touch that still count as learning; the limit is longer
    /// while the definition pop-up is the modal.
    /// </summary>
    internal static int MaxAcceptedLearningTimeWithoutTouch
        => Zebble.Mvvm.ViewModel.Modal is VM.Pages.DefinitionPopUp ? 200 : 45;

    /// <summary>
    /// True only when the app is active and the last touch is recent enough. The current page must
    /// also be a listed learning page, or a pop-up whose modal is one of three listed view models.
    /// </summary>
    internal static bool Counts()
    {
        if (!Device.App.IsActive) return false;
        if (IdleUITasks.LatestTouch < DateTime.UtcNow.AddSeconds(-MaxAcceptedLearningTimeWithoutTouch)) return false;
        if (Nav.CurrentPage
             is Challenge
             or Learn
             or NewLearn
             or DefinitionPopUp
             or Discover
             or DiscoverSelect
             or Practice
             or ScenariosMap
             or QuestionChatPage
             or FantasyChatPage
             or WordChatPage
             or GeneralChatPage
             or Writing
             or UI.Pages.Scenarios
             or ScenarioChallenge
             or ScenarioPracticePage
             or ContextChallenges
             or ContextAnswers
             or ContextLessons
             or ConversationChallenge)
            return true;

        if (Nav.CurrentPage is PopUp)
        {
            return Zebble.Mvvm.ViewModel.Modal is VM.Pages.DefinitionPopUp or VM.Pages.QuestionChatPage or VM.Pages.FantasyChatPage;
        }

        return false;
    }

    public static void LogInitiate()
        => Session.KeepRunning(1.Minutes(), () => Task.Run(RecordLogs));

    /// <summary>
    /// Once a day, records the learning time of the day before as a time bucket.
    /// </summary>
    static void RecordLogs()
    {
        var today = LocalTime.Today;
        // The stored day stops a second record on the same day; it is set before recording.
        if (LatestTimeLogDay.Value() >= today) return;
        LatestTimeLogDay.Set(today);

        // Reads yesterday's seconds, falling back to the default when none were stored.
        var seconds = UserSession.DailySeconds.GetOrDefault(UserSession.DailySeconds.Day(today.AddDays(-1)));
        Analytics.Time["Daily"].Record(ToTimeBucket(seconds / 60));
    }
    /// <summary>
    /// Below two hours, up to 30 minutes rounds down to a multiple of 5 with two digits (3 → "00",
    /// 17 → "15"), and 31 to 119 rounds down to a multiple of 10 (47 → "40"). From two hours on, it
    /// rounds down to a multiple of 30 without padding (135 → "120").
    /// </summary>
    internal static string ToTimeBucket(int minutes) =>
            minutes < 2 * 60 ? ((minutes <= 30 ? minutes / 5 * 5 : minutes / 10 * 10)).ToString("D2") : ((minutes / 30 * 30)).ToString();
}
