/*
 * Fills a photo ad page from its view model. Each view is bound to one field of Model.Ad, so a new
 * ad updates the logo, company, subtitle, picture, comment and button text together. The close and
 * open taps go back or pass the current ad to AdSelector.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;

    /// <summary>
    /// A photo ad: the advertiser, the picture and its comment; Open opens the ad's target and
    /// Close goes back.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Pro/Ads/DirectPhotoAd.zbl")]
    class DirectPhotoAd : PhotoAdHost<VM.Pages.DirectPhotoAd>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Icon.Bind("Path", () => Model.Ad, x => x?.CompanyLogoUrl);
            Title.Bind("Text", () => Model.Ad, x => x?.Company);
            Subtitle.Bind("Text", () => Model.Ad, x => x?.Subtitle);
            Image.Bind("Path", () => Model.Ad, x => x?.Url);
            Comment.Bind("Text", () => Model.Ad, x => x?.Comment);
            // When Ad is null, the whole null-conditional chain yields null and the button text is
            // null. "Open" appears only for an ad with no ButtonText of its own.
            OpenButton.Bind("Text", () => Model.Ad, x => x?.ButtonText.Or("Open"));
        }

        protected override Task CloseTapped() => Zebble.Mvvm.ViewModel.Back();

        protected override Task OpenTapped() => AdSelector.OpenAd(Model.Ad.Value);
    }
}
