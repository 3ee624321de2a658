/*
 * Generic base for onboarding pages that play a video, for any view model derived from
 * OnboardingVideoBase. The nav bar gets a Skip button and the content area gets a video frame. The
 * footer holds a subtitle frame above a Continue button. The subtitle's text and visibility, and
 * whether Continue can be tapped, all come from bindings to the model.
 */
using VM.Pages;

namespace UI.Pages
{
    [Css.SourceCode("Views/Onboarding/Video/OnboardingVideo.zbl")]
    abstract class OnboardingVideo<TViewModel> : OnboardingPage<TViewModel>
        where TViewModel : OnboardingVideoBase
    {

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // The frame disappears when HideSubtitle is true. Otherwise it keeps a fixed height of
            // 100 whatever the text length.
            var subtitleFrame = new ContentFrame().Bind(x => x.Ignored, () => Model.HideSubtitle).Set(x => x.Style.Height = 100);
            var subtitle = new Middle();

            await subtitle.Add(new Bold
            {
                TextAlignment = Alignment.Center
            }
            .Bind(x => x.Text, () => Model.SubtitleText)
            .Bind(x => x.TextColor, () => Domain.SolveRioColors.Eggplant.OrIfDark(Domain.SolveRioColors.Violet2)));

            await subtitleFrame.Add(subtitle);

            await NavBar.Right.Add(new TextNavBarButton
            {
                Text = "Skip",
                Translate = true,
            }
            .Bind(x => x.TextColor, () => Domain.SolveRioColors.Text)
            .On(v => v.Tapped, () => Model.TapSkip()));

            // Model.Video is assigned once while the page is built rather than bound.
            await Content.Add(new VideoFrame { Model = Model.Video });

            // The subtitle frame is listed first, so it sits above Continue, which is enabled only
            // while CanContinue holds.
            await Footer.AddRange(new View[]
            {
                subtitleFrame,
                new PrimaryButton
                {
                    Text = "Continue",
                    Translate = true
                }
                .Bind(x => x.Enabled, () => Model.CanContinue)
                .On(v => v.Tapped, () => Model.TapContinue())
            });
        }
    }
}
