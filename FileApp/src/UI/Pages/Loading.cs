namespace UI.Pages
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    /// <summary>
    /// The loading screen: once shown, it loads the data and then launches the app, which opens
    /// the first page. Showing it completes only then, so the start-up finishes with the first page.
    /// </summary>
    class Loading : BasePage, ITemplate<VM.Pages.Loading>
    {
        public VM.Pages.Loading Model = ViewModel.The<VM.Pages.Loading>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            await Body.Add(new SpinnerIcon());
            Shown.Handle(LoadAndLaunch);
        }

        async Task LoadAndLaunch()
        {
            await Model.LoadData();
            await (Zebble.StartUp.Current as UI.StartUp).Launch();
        }
    }
}
