/*
 * Builds a scrollable page that shows a wrapped intro sentence followed by five CategoryPreview
 * views, one each for Animals, Sport, Art, Food and Department. The intro sits in a horizontal
 * spacer, and everything is stacked in one vertical spacer added to the page body. The page
 * attaches no handlers of its own, so any tapping is left to the CategoryPreview views.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using VM.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Misc/Profile/MyInterests.zbl")]
    internal class MyInterests : ScrollableNavBarPage, ITemplate<VM.Pages.MyInterests>
    {
        public VM.Pages.MyInterests Model = Zebble.Mvvm.ViewModel.The<VM.Pages.MyInterests>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "Personalise SolveRio";

			var __vSpacer1=new VSpacer();

			var __hSpacer1=new HSpacer();

			var __regular1=new Regular();
__regular1.Text = "Your life is unique. Choose what you like, or care about, to get the best out of SolveRio.";
__regular1.Translate = true;
// Top-left alignment together with Wrap lets the long sentence break over several lines instead of
// being cut off.
__regular1.TextAlignment = Alignment.TopLeft;
__regular1.Wrap = true;
var __regular1h=__regular1;
			// Nesting the text in a horizontal spacer gives it side spacing that the category
			// previews below do not get.
			await __hSpacer1.Add(__regular1h);

			var __categoryPreview1=new CategoryPreview();
__categoryPreview1.Type = CategoryType.Animals;

			var __categoryPreview2=new CategoryPreview();
__categoryPreview2.Type = CategoryType.Sport;

			var __categoryPreview3=new CategoryPreview();
__categoryPreview3.Type = CategoryType.Art;

			var __categoryPreview4=new CategoryPreview();
__categoryPreview4.Type = CategoryType.Food;

			var __categoryPreview5=new CategoryPreview();
__categoryPreview5.Type = CategoryType.Department;

			// Array order is vertical order: the intro first, then the categories in the order of
			// their Type values above.
			await __vSpacer1.AddRange(new View[]{ __hSpacer1, __categoryPreview1, __categoryPreview2, __categoryPreview3, __categoryPreview4, __categoryPreview5});

			await Body.Add(__vSpacer1);
        }
    }
}
