/*
 * Builds a fitted "Great Job!" pop-up: a 200 by 200 image centred above a title, a line of text
 * bound to Model.Title, and a Keep Going button. Both that button and the pop-up's own close
 * action call Model.TapClose, so either path ends the same way.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble.Services.Css;
    using Olive;

    [Zebble.Services.Css.SourceCode("Views/Discover/FirstWordPopUp.zbl")]
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] internal class FirstWordPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.FirstWordPopUp>
    {
        public VM.Pages.FirstWordPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FirstWordPopUp>();
        /// <summary>
        /// Kept as a field with an Id; it is sized square in InitializeFromMarkup before being
        /// wrapped in a Center.
        /// </summary>
        public ImageView MainImage = new ImageView();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __center1 = new Center();
            MainImage.Id = "MainImage";
            MainImage.Path = "Images/Lexi/Lexi-Great-Job.png";
            MainImage
                .Set(x => x.Style.Height = 200)
                .Set(x => x.Style.Width = 200);
            var __bigTitle1 = new BigTitle
            {
                Text = "Great Job!",
                Translate = true
            };
            // Text follows Model.Title through the binding instead of being fixed.
            var __regular1 = new Regular
            {
                TextAlignment = Alignment.Middle,
                Translate = true
            }.Bind("Text", () => Model.Title)
            .Set(x => x.Style.Margin.Top(15f))
            .Set(x => x.Style.Margin.Bottom(12f));
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Keep Going",
                Translate = true
            }.On(x => x.Tapped, async () => await Model.TapClose());
            await __center1.Add(MainImage, setFocus: false);
            await Content.AddRange(__center1, __bigTitle1, __regular1, __primaryButton1);
        }

        public override Task TapClose() => Model.TapClose();
    }
}
