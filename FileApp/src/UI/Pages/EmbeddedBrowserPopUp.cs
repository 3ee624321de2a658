/*
 * Shows a web page inside a pop-up: the title and URL come from bindings to the view model, and
 * closing is handed to the model.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using Olive;

    partial class EmbeddedBrowserPopUp
    {
        public VM.Pages.EmbeddedBrowserPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.EmbeddedBrowserPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            this.Bind(nameof(Title), () => Model.Title);
            
            await Content.Add(new WebView().On(x => x.LoadingError, OnLoadingError).Bind("Url", () => Model.Url).Set(x => x.Style.Height = 100.Percent()).Set(x => x.Style.Width = 100.Percent()));
        }

        public override Task TapClose() => Model.TapClose();

        /// <summary>
        /// Load failures are only logged; nothing here closes the pop-up or tells the user.
        /// </summary>
        void OnLoadingError(string error)
        {
            Log.For(this).Error(error);
        }
    }
}
