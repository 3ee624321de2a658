/*
 * Builds a fitted pop-up for choosing a country. A rounded search box is bound to the view model's
 * Query, and below it a 280-high scroll area holds a collection view of the view model's Items.
 * Each item is drawn by the nested ItemView, and tapping a row calls that item's Tap. Closing the
 * pop-up is routed to the view model's TapClose.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using VM.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Misc/Profile/SelectCountryPopUp.zbl")]
    internal class SelectCountryPopUp : BaseFittedPopUp, ITemplate<VM.Pages.SelectCountryPopUp>
    {
        public VM.Pages.SelectCountryPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SelectCountryPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Choose a Country";

			var __solveRioTextInput1=new SolveRioTextInput();
__solveRioTextInput1.Placeholder = "Search Country";
__solveRioTextInput1.Rounded = true;
// The search text flows into Model.Query, and the list shows Model.Items below.
__solveRioTextInput1.Bind("Text", ()=>Model.Query);
var __solveRioTextInput1h=__solveRioTextInput1;
			
			var __stack1=new Stack();
// Clipping keeps rows scrolled past the stack's edges from being drawn outside it.
__stack1.ClipChildren = true;
var __stack1h=__stack1.Set(x=>x.Style.Margin.Top=7.5f);

			var __vStickyScroll1=new VStickyScroll();
// A fixed height of 280 bounds the scroll area, so a long country list scrolls inside the pop-up
// instead of stretching it.
__vStickyScroll1.Set(x=>x.Style.Height=280);

			var s=new CollectionView<VM.Pages.SelectCountryPopUp.Item,ItemView>();
s.Source=Model.Items;
// Every row is given a size of 36.
s.ItemSize=36;
var scollectionviewh=s;

			await __vStickyScroll1.Add(scollectionviewh);

			await __stack1.Add(__vStickyScroll1);

			// __stack1 and __stack1h are the same object, because Set is called on __stack1
			// itself.
			await Content.AddRange(new View[]{ __solveRioTextInput1h, __stack1});
        }

        /// <summary>
        /// Sends the pop-up's close action to the view model, so the model decides what closing
        /// does.
        /// </summary>
        public override Task TapClose() => Model.TapClose();

        /// <summary>
        /// One row of the country list. Its background colour, flag icon and English name come from
        /// its own item model, and a tap on the row calls that item's Tap.
        /// </summary>
        [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Misc/Profile/SelectCountryPopUp.zbl")]
        public class ItemView : Spacer, ITemplate<VM.Pages.SelectCountryPopUp.Item>
        {
            public VM.Pages.SelectCountryPopUp.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SelectCountryPopUp.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                Sm = true;

				// The item model sets the row colour, so the row can change looks without the view
				// knowing why.
				this.Bind("BackgroundColor", ()=>Model.BackgroundColor);

				this.On(v=>v.Tapped,()=>Model.Tap());

				var __row1=new Row();

				var __icon1=new Icon();
__icon1.Sm = true;
__icon1.Bind("Path", ()=>Model.FlagImage);
var __icon1h=__icon1;
				
				var __hGap1=new HGap();
__hGap1.Xs = true;

				var __middle1=new Middle();

				var __light1=new Light();
__light1.Bind("Text", ()=>Model.EnglishName);
var __light1h=__light1;
				await __middle1.Add(__light1h);

				// The row reads left to right: flag, a small gap, then the name.
				await __row1.AddRange(new View[]{ __icon1h, __hGap1, __middle1});

				await Add(__row1);
            }
        }
    }
}
