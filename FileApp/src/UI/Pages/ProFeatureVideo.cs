/*
 * Onboarding video page for the pro feature view model; it adds nothing.
 */
using VM.Pages;

namespace UI.Pages
{
    class ProFeatureVideo : OnboardingVideo<VM.Pages.ProFeatureVideo>
    {
    }
}
