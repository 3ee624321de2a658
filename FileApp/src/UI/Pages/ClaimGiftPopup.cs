/*
 * A popup that shows an animated gift box above a rounded card. The card holds the model's image,
 * its description and a "Claim Gift" button that calls Model.TapClaimGift. Closing is handled by
 * the view model, and every binding reads the Model field set when the view is created.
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
    [Zebble.Services.Css.SourceCode("Views/Milestone/ClaimGiftPopup.zbl")]
    class ClaimGiftPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.ClaimGiftPopUp>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            new Center
            {
                new Lottie { File = "milestone/gift-box.json" }.Set(x => x.Style.Height = 230).Set(x => x.Style.Width = 226)
            }.Set(x => x.Style.Margin.Bottom(15)).AddTo(Content);
           
            new Spacer
            {
                new Center
                {
                    // "Of" is bound to ImageSource, so the icon follows whatever image the model
                    // exposes.
                    new Icon { Xl = true, Circle = true, }.Bind("Of", () => Model.ImageSource)
                },
                new Bold { TextAlignment = Alignment.Center }.Bind(nameof(Bold.Text), () => Model.Description).Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f)),

                new PrimaryButton { Text = "Claim Gift" }.On(v => v.Tapped, () => Model.TapClaimGift())

            }.Bind(nameof(BackgroundColor), () => Domain.SolveRioColors.Frame6).Set(x => x.Style.BorderRadius = 5f).AddTo(Content);           
        }

        /// <summary>
        /// The close action goes to the view model without calling the base implementation, so any
        /// close logic lives in Model.TapClose.
        /// </summary>
        public override async Task TapClose()
        {
            await Model.TapClose();
        }

        /// <summary>
        /// The model comes from The&lt;ClaimGiftPopUp&gt;() when the field is initialized. The
        /// bindings above depend on it being set before markup runs.
        /// </summary>
        public VM.Pages.ClaimGiftPopUp Model = VM.Pages.ClaimGiftPopUp.The<VM.Pages.ClaimGiftPopUp>();
    }
}
