/*
 * Shows a web page inside the app, with a given title, and logs any loading errors.
 */
namespace UI.Pages
{
	using System;
	using System.Threading.Tasks;
	using Olive;
	using Zebble;
	using Zebble.Device;

	partial class EmbeddedBrowser
	{
		public static Task Launch(string title, string url)
		{
			return Nav.Forward<EmbeddedBrowser>(new { title, url});
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			Browser.Height.BindTo(BodyScroller.Height);
			Body.Padding(0);
			Title = Nav.Param<string>("title");
			
			// The URL is loaded only once the page is shown, after the height binding is in place.
			await this.WhenShown(() => Browser.SetUrl(Zebble.Nav.Param<string>("url")));
		}
		
		Task OnLoadingError(string error)
		{
			Log.For(this).Error(error);
			
			return Task.CompletedTask;
		}
	}
}
