using Olive;

namespace Domain
{
    /// <summary>
    /// What the review plan and the word list tell about a word's learning: its history and
    /// when it comes back.
    /// </summary>
    public static class LearningStory
    {
        static string Day(DateTime date) => date.ToTimeDifferenceString(1).Replace("1 day ago", "yesterday");

        /// <summary>
        /// The whole history of the word, one fact a line.
        /// </summary>
        public static string GenerateLearningStory(this Learning @this)
        {
            var lines = new List<string>();

            if (@this.DayFirstExposed > 0) lines.Add("First seen " + Day(@this.DateFirstExposed()));
            if (@this.LookUpCount > 0) lines.Add("Looked up " + "time".ToCountString(@this.LookUpCount) + ", last " + Day(@this.DateLastLookedUp()));
            if (@this.DateLastRemembered() is DateTime remembered) lines.Add("Remembered " + "time".ToCountString(@this.RememberCount) + ", last " + Day(remembered));
            if (@this.DayLastForgot > 0) lines.Add("Forgot " + Day(Learning.BigBang.AddDays(@this.DayLastForgot)));
            if (lines.None()) lines.Add("Not learnt yet");

            lines.Add("Progress " + @this.GetLearntPercentage() + "%");
            lines.Add(@this.GetNextReviewNote());

            return lines.ToString("\n");
        }

        /// <summary>
        /// When the word was first learnt and how often it was recalled; led by a "Wait!" line when
        /// its next review is not due yet.
        /// </summary>
        public static string GenerateLearningDetails(this Learning @this)
        {
            var lines = new List<string>();

            if (@this.EverLearnt() && !@this.IsLearnt() && !@this.IsPracticeDue())
                lines.Add("Wait! " + LearningExtensions.GetNextReviewDate(@this));

            lines.Add(@this.DayFirstExposed > 0 ? "First learnt " + Day(@this.DateFirstExposed()) : "Not learnt yet");
            lines.Add(@this.EverLearnt() ? "Remembered " + "time".ToCountString(@this.RememberCount) : "Never reviewed");

            return lines.ToString("\n");
        }

        /// <summary>
        /// Brings the word back for review tomorrow.
        /// </summary>
        public static void RememberTomorrow(this Learning @this) => @this.RememberNextDays(1);

        /// <summary>
        /// Puts the word into the learning round (its learn card and challenges), counting its
        /// correct answers afresh.
        /// </summary>
        public static void StartLearningProcess(this Learning @this)
        {
            @this.InLearningProcess = true;
            @this.LearningProcessCorrectCount = 0;
            UserSession.Current.Learnings[@this.WordId] = @this;
        }

        /// <summary>
        /// Records a forget that takes back all its recalls: the word comes back tomorrow.
        /// </summary>
        public static bool Forgot(this Learning @this) => @this.Forgot(punishment: @this.RememberCount);
    }
}

namespace Domain
{
    partial class Learning
    {
        /// <summary>
        /// The user's learning of the word (a new one if the word was never met).
        /// </summary>
        public static Learning Of(Word word) => word.Learning();
    }
}
