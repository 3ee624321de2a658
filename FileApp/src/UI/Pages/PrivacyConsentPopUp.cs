/*
 * A consent popup with a scrollable stack in which Filler views sit above and below the title,
 * image and explanation text. A "Continue" button below the scroll calls Model.TapContinue, and
 * closing goes to Model.TapClose. The 250-high image is bound to Ignored through
 * Session.SmallDevice, so small devices drop it and keep the text.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/PrivacyConsentPopUp.zbl")]
    class PrivacyConsentPopUp : BaseMatchedPopUp, Zebble.ITemplate<VM.Pages.PrivacyConsentPopUp>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Fillers on both sides of the content let the spare height split evenly when the
            // content is shorter than the popup, and they shrink when it is taller.
            new VStickyScroll
            {
                await new Stack
                {
                    new Filler(),
                    await new Spacer
                    {
                        new BigTitle { Translate = true, Text= "Your privacy is our top priority" }.Bind("TextColor", () => Domain.SolveRioColors.Text3),
                        new SolveRioImage { Path = "/Images/Lexi/Lexi-Privacy.png", Stretch = Stretch.Fit }.Bind(nameof(Ignored), () => Domain.Session.SmallDevice)
                            .Set(x => x.Style.Margin.Top(15)).Set(x => x.Style.Margin.Bottom(7.5f))
                            .Set(x => x.Style.Height = 250),

                        new Regular { Translate = true, Text = "We care about building a strong community. By enabling app tracking transparency, we gain deeper insights into your needs and can enhance our services for you and everyone else."},
                    },
                    new Filler()
                }
            }.AddTo(Content);

            // The button is added to Content after the scroll view, not inside it, so it stays
            // below the scrolling text.
            new PrimaryButton { Translate = true, Text = "Continue", }.On(v => v.Tapped, ()=> Model.TapContinue()).Set(x => x.Style.Margin.Top(15)).AddTo(Content);
        }

        /// <summary>
        /// Closing is passed to the view model without calling the base implementation.
        /// </summary>
        public override async Task TapClose()
        {
            await Model.TapClose();
        }

        public VM.Pages.PrivacyConsentPopUp Model = VM.Pages.PrivacyConsentPopUp.The<VM.Pages.PrivacyConsentPopUp>();
    }
}
