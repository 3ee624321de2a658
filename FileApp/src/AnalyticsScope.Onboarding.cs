namespace Domain
{
    partial struct AnalyticsScope
    {
        /// <summary>The onboarding pages' own events.</summary>
        public static readonly AnalyticsScope Onboarding = new("Onboarding");

        /// <summary>The steps of the onboarding flow, in the onboarding stage.</summary>
        public static readonly AnalyticsScope OnboardingStages = Analytics.Onboarding["Stages"];

        /// <summary>Moves between the screens of the onboarding assessment.</summary>
        public static readonly AnalyticsScope OnboardingAssessmentScrenNavigation = new("Onboarding", "Assessment Screen Navigation");
    }

    /// <summary>
    /// The stages pages name their scopes after, e.g. new AnalyticsScope(AnalyticsCategory.Feedback, nameof(HelpUs)).
    /// </summary>
    public static class AnalyticsCategory
    {
        public static AnalyticsStage Onboarding => Analytics.Onboarding;
        public static readonly AnalyticsStage Feedback = new("Feedback");
    }
}
