/*
 * Builds a fitted pop-up asking the user to follow on LinkedIn: a title, an image and a two-button
 * row, all stacked in one Spacer in Content. Background and title colours are bound to
 * Domain.SolveRioColors; the Thanks button and the pop-up's own close both call Model.TapClose,
 * while Follow calls Model.TapOpen.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble.Services.Css;
    using Olive;

    [Zebble.Services.Css.SourceCode("Views/Discover/LinkedInFollowPopUp.zbl")]
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] internal class LinkedInFollowPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.LinkedInFollowPopUp>
    {
        public VM.Pages.LinkedInFollowPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.LinkedInFollowPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Bound rather than assigned so the colour follows Domain.SolveRioColors if it changes
            // after the pop-up is built.
            this.Bind("BackgroundColor", () => Domain.SolveRioColors.Background2);
            var __spacer1 = new Spacer();
            // TextColor is bound for the same reason as the background above.
            var __bigTitle1 = new BigTitle
            {
                Text = "Follow us on LinkedIn to learn about the latest news."
            }.Bind("TextColor", () => Domain.SolveRioColors.Text2);
            var __imageView1 = new ImageView
            {
                Path = "images/Lexi/follow-us.png",
            }
            .Set(x => x.Style.Margin.Top(15f))
            .Set(x => x.Style.Margin.Bottom(15f))
            .Set(x => x.Style.Height = 200);
            var __hButtonGroup1 = new HButtonGroup();
            var __secondaryButton1 = new SecondaryButton
            {
                Text = "Thanks"
            }.On(x => x.Tapped, async () => await Model.TapClose());
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Follow"
            }.On(x => x.Tapped, async () => await Model.TapOpen());
            // Thanks is added before Follow, which sets their order in the horizontal group.
            await __hButtonGroup1.AddRange(__secondaryButton1, __primaryButton1);
            await __spacer1.AddRange(__bigTitle1, __imageView1, __hButtonGroup1);
            await Content.Add(__spacer1, setFocus: false);
        }

        /// <summary>
        /// Delegates to the same view-model close as the Thanks button.
        /// </summary>
        public override Task TapClose() => Model.TapClose();
    }
}
