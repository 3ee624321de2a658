/*
 * Generic page that shows any WebHostBase view model in a full-size web view, with the nav bar
 * title and right-hand icon bound to the model. Tapping the icon refreshes and a long press copies
 * the link. Browser navigating, navigated and loading-error events go to the model, which drives
 * the page through CurrentUrl.
 */
#pragma warning disable
namespace UI.Pages
{
	using VM.Pages;
	using System;
	using System.Threading.Tasks;
	using Zebble;
	using UI;

	[Zebble.CacheView]
	[Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Misc/WebHost.zbl")]
	internal class WebHost<TViewModel> : UI.MatchedScrollableNavBarPage, Zebble.ITemplate<TViewModel> where TViewModel : VM.Pages.WebHostBase
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Set(x => x.NavBar.Bind("Title", () => Model.Title));
			var icon = new Icon().Bind("Of", () => Model.Icon).On(x => x.Tapped, () => Model.TapRefresh()).On(x => x.LongPressed, () => Model.CopyLink());
			var browser = new Zebble.WebView()
				.On(x => x.BrowserNavigating, Model.Navigating)
				.On(x => x.BrowserNavigated, Model.LoadFinished)
				.On(x => x.LoadingError, x => Model.LoadingError(x))
				.Bind("Url", () => Model.CurrentUrl)
				.Set(x => x.Style.Height = 100.Percent())
				.Set(x => x.Style.Width = 100.Percent());
			await NavBar.Right.Add(icon);
			await this.Body.Add(browser);
		}
		protected override bool ShouldAddBack() { return true; }
		/// <summary>
		/// A back button is always shown, and tapping it returns the model's TapBack task instead
		/// of running the base behaviour.
		/// </summary>
		public override Task OnBackTapped() { return Model.TapBack(); }
		public new TViewModel Model = Zebble.Mvvm.ViewModel.The<TViewModel>();
	}
}
