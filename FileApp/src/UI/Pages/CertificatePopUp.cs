/*
 * Builds a fitted pop-up offering a certificate: a title, two lines of text, a 200-high image and
 * an Apply Now button, stacked in one Spacer placed in the pop-up's Content. Both the Apply Now
 * button and the close action hand off to the VM.Pages.CertificatePopUp view model, so this view
 * keeps no state of its own.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble.Services.Css;
    using Olive;

    [Zebble.Services.Css.SourceCode("Views/Discover/CertificatePopUp.zbl")]
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] internal class CertificatePopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.CertificatePopUp>
    {
        /// <summary>
        /// Taken from Zebble's ViewModel.The when the view is constructed, so the tap handlers
        /// below act on that view-model object.
        /// </summary>
        public VM.Pages.CertificatePopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.CertificatePopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __spacer1 = new Spacer();
            var __bigTitle1 = new BigTitle
            {
                Text = "Get your Certificate"
            };
            var __regular1 = new Regular
            {
                Text = "100% FREE for the first 1000 users.",
                TextAlignment = Alignment.Middle
            }
            .Set(x => x.Style.Margin.Top(7.5f))
            .Set(x => x.Style.Margin.Bottom(7.5f));
            var __regular2 = new Regular
            {
                Text = "(normal cost: $39)",
                TextAlignment = Alignment.Middle
            };
            var __solveRioImage1 = new SolveRioImage
            {
                Path = "images/Lexi/certificate.png",
                Stretch = Stretch.Default
            }
            .Set(x => x.Style.Margin.Top(15f))
            .Set(x => x.Style.Margin.Bottom(15f))
            .Set(x => x.Style.Height = 200);
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Apply Now"
            }.On(x => x.Tapped, async () => await Model.TapApply());
            // The Spacer is filled before it joins Content, and setFocus false keeps the add from
            // moving focus.
            await __spacer1.AddRange(__bigTitle1, __regular1, __regular2, __solveRioImage1, __primaryButton1);
            await Content.Add(__spacer1, setFocus: false);
        }

        /// <summary>
        /// Closing is routed to the view model rather than handled by the base pop-up.
        /// </summary>
        public override Task TapClose() => Model.TapClose();
    }
}
