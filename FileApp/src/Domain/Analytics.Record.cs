using Olive;

namespace Domain
{
    partial class Analytics
    {
        /// <summary>
        /// Records like Record(action, params), and also sends the event to BigQuery and/or to the
        /// user's action log for this call, even where the stage does not do so itself.
        /// </summary>
        public static void Record(this AnalyticsScope @this, string action, object @params, bool bigQueryLog, bool userActionLog)
        {
            var @event = DoRecord(@this, action, @params);
            RecordABTest(@event, @this, action);
            if (@event is not AnalyticsEvent recorded) return;

            if (userActionLog && !@this.Stage.UserActionLog) Record(recorded.Name);
            if (bigQueryLog && !@this.Stage.BigQueryLog) new AnalyticsEventQueueMessage(recorded).Send().RunInParallel();
        }

        /// <summary>
        /// The same as scope.Record(action), for pages that import Analytics' members by
        /// "using static" (which brings in no extension method as a plain call).
        /// </summary>
        public static void Record(AnalyticsScope scope, string action) => scope.Record(action, null);

        /// <summary>
        /// Logs a failure or event of the audio/video players.
        /// </summary>
        public static void LogAudioVideoEvents(string message) => Log.For(typeof(Analytics)).Warning(message);
    }
}
