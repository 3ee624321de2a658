/*
 * Shows the full knowledge map page. It has a fixed nav-bar title, a help icon on the right of the
 * nav bar that calls Model.TapHelp, and a body with an explanatory paragraph above a
 * UserBoxMapList module. Both Model and MapBoxList are field initialisers, so they exist before
 * InitializeFromMarkup runs.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

namespace UI.Pages
{
    [Zebble.CacheViewAttribute]
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Categories/WordListFullMap.zbl")]
    class WordListFullMap : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.WordListFullMap>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            this.NavBar.Title = "Full knowledge map";

            var icon1 = new Icon {
			Of = "help-handbook",
		};
		icon1.On(v => v.Tapped, () => Model.TapHelp());

            // The same 15-unit bottom margin is set on this container and on the paragraph inside
            // it.
            var hSpacer1 = new HSpacer().Set(x => {
			x.Style.Margin.Bottom(15f);
		});

            var a = new Light().Set(x => {
			x.Style.Margin.Bottom(15f);
		});
		a.Translate = true;
		a.Text = @"This is a map of your English knowledge. Each box shows 100 words. They are sorted by relevance to your life. Uncover them all, starting from the top.";
		
            MapBoxList.Id = "MapBoxList";

            await hSpacer1.AddRange(a, MapBoxList);

            await this.NavBar.Right.Add(icon1);
            await this.Body.Add(hSpacer1);
        }

        public VM.Pages.WordListFullMap Model = ViewModel.The<VM.Pages.WordListFullMap>();
        /// <summary>
        /// Created with the page object, so InitializeFromMarkup can give it its Id and add it
        /// without building it first.
        /// </summary>
        public UI.Modules.UserBoxMapList MapBoxList = new UI.Modules.UserBoxMapList();
    }
}
