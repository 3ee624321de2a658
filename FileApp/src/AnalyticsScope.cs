namespace Domain
{
    partial struct AnalyticsScope
    {
        /// <summary>
        /// A scope in a stage of the given name, e.g. ("Learn", "Discover"); with no name the
        /// events are named after the stage alone.
        /// </summary>
        public AnalyticsScope(string stage, string name = null) : this(new AnalyticsStage(stage), name) { }
    }
}
