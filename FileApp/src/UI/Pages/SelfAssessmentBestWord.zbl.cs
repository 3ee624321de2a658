/*
 * Fills the best-word page from the current discovery batch and positions its content. After the
 * page is shown it warms up the definition screen. The Learn button leads to the native-language
 * step.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    partial class SelfAssessmentBestWord : Templates.NoTabs
    {
        DiscoveryBatch Session => DiscoveryBatch.Current;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            WordText.Text = $"Learn '{Session.GetFirstWordToLearn()}'";
            Note.SpannableText = $"It's the <b>most frequently used</b> word out of the {Session.ToLearn} you didn't know in the test.";

            // Top padding is 40% of the space left below the wrapper, e.g. heights 800 and 400
            // give 160.
            Body.Padding.Top.BindTo(BodyScrollerWrapper.Height, Wrapper.Height, (x, y) => (x - y) * 0.4f);
            Body.Padding(left: 0, right: 0);

            // Progress is logged only when the batch comes from the assessment.
            if (Session is AssessmentBatch)
                Analytics.Onboarding.Progress("5 best wrd");

            // Warms up the definition page 100 ms after this page is shown.
            await WhenShown(() => Task.Delay(100).ContinueWith(v => Definition.WarmUp()));
        }

        protected override bool ShowDailyProgress() => false;

        Task Learn() => Nav.Forward<NativeLanguageSelection>();
    }
}
