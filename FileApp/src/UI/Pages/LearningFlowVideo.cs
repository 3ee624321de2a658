/*
 * Onboarding video page for the learning flow view model; it adds nothing.
 */
using VM.Pages;

namespace UI.Pages
{
    class LearningFlowVideo : OnboardingVideo<VM.Pages.LearningFlowVideo>
    {
    }
}
