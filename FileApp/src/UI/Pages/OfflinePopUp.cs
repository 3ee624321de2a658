/*
 * Builds a fitted pop-up telling the user the app cannot connect: a centred icon, a title, a
 * message and a Network settings button, stacked in one Spacer in Content. Colours come from
 * bindings to Domain.SolveRioColors, the button calls Model.OpenNetworkSettings and closing goes
 * through Model.TapClose.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble.Services.Css;
    using Olive;

    [Zebble.Services.Css.SourceCode("Views/Discover/OfflinePopUp.zbl")]
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] internal class OfflinePopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.OfflinePopUp>
    {
        public VM.Pages.OfflinePopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.OfflinePopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = " ";
            // Bound so the background keeps up with Domain.SolveRioColors.
            this.Bind("BackgroundColor", () => Domain.SolveRioColors.Background2);
            var __spacer1 = new Spacer();
            var __center1 = new Center();
            // This Icon loads from a Path with the Xxxxl size flag instead of an icon name.
            var __icon1 = new Icon
            {
                Xxxxl = true,
                Path = "Images/Lexi/Offline.png"
            };
            // Text colour is bound like the background, so it also follows Domain.SolveRioColors.
            var __bigTitle1 = new BigTitle
            {
                Text = "Unable to connect",
                Translate = true
            }.Bind("TextColor", () => Domain.SolveRioColors.Text2);
            var __regular1 = new Regular
            {
                Text = "Make sure to connect to the internet before you continue",
                TextAlignment = Alignment.Middle,
                Translate = true
            }
            .Set(x => x.Style.Margin.Top(12f))
            .Set(x => x.Style.Margin.Bottom(15f));
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Network settings",
                Translate = true
            }.On(x => x.Tapped, async () => await Model.OpenNetworkSettings());
            // The icon is wrapped in a Center before the stack is built so it sits horizontally
            // centred.
            await __center1.Add(__icon1, setFocus: false);
            await __spacer1.AddRange(__center1, __bigTitle1, __regular1, __primaryButton1);
            await Content.Add(__spacer1, setFocus: false);
        }

        /// <summary>
        /// Closing is delegated to the view model, not handled by the base pop-up.
        /// </summary>
        public override Task TapClose() => Model.TapClose();
    }
}
