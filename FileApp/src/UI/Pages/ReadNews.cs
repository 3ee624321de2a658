/*
 * Shows a web page inside the app at the static Url, which callers must set before navigating
 * here. The browser fills the width, and its height is bound to the scroller wrapper. Leaving the
 * page swaps in a loading placeholder, and the stored Url is loaded again through
 * NowAndOnPageRevisiting.
 */
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;

namespace UI.Pages
{
    [CacheView]
    public class ReadNews : Templates.Default
    {
        public WebView Browser;
        public static string Url;
        const string LoadingPlaceholder = "<html><body>Loading...</body></html>";

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "News story";
            Browser = new WebView { Id = nameof(Browser) }.Set(x => x.Style.Width = 100.Percent());

            await Body.Add(Browser);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            this.Browser.Height.BindTo(BodyScrollerWrapper.Height);
            Body.Padding(0);

            // The placeholder is set only when navigation leaves this page, so an earlier story is
            // not shown while the next Url loads.
            Nav.Navigated.Handle(x => x.From == this ? Browser.SetHtml(LoadingPlaceholder) : Task.CompletedTask);

            await NowAndOnPageRevisiting(x =>
           {
               return Browser.SetUrl(Url);
           });
        }
    }
}
