namespace Domain
{
    partial struct AnalyticsStage
    {
        static bool justCompletedInitialAssessment, justStartedRangeAssessment;

        /// <summary>
        /// Set once the first self-assessment is done, so the next one is counted as the range
        /// assessment.
        /// </summary>
        public bool JustCompletedInitialAssessment { get => justCompletedInitialAssessment; set => justCompletedInitialAssessment = value; }

        /// <summary>
        /// Set while the range assessment runs, until its end is recorded.
        /// </summary>
        public bool JustStartedRangeAssessment { get => justStartedRangeAssessment; set => justStartedRangeAssessment = value; }

        /// <summary>
        /// Records a numbered step the user reached in this stage, e.g. "3 asmt".
        /// </summary>
        public void Progress(string step) => this["Progress"].Record(step);
    }
}
