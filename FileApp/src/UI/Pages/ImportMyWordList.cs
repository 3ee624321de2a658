/*
 * Builds a scrollable page where the user pastes a list of words into a ten-line text box and taps
 * Save. The text box is bound to the view model's Words, and Save calls TapSave. All views sit in
 * one spacer placed in the page body, so their order in the AddRange array is their order on
 * screen.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Olive;
    using VM.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Misc/Profile/ImportMyWordList.zbl")]
    internal class ImportMyWordList : ScrollableNavBarPage, ITemplate<VM.Pages.ImportMyWordList>
    {
        /// <summary>
        /// Resolved when the page is created. The text binding and the Save handler both go through
        /// this field.
        /// </summary>
        public VM.Pages.ImportMyWordList Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ImportMyWordList>();

        protected override async Task InitializeFromMarkup()
        {
            // Runs before the NavBar title is set and before anything is added to Body below.
            await base.InitializeFromMarkup();

            NavBar.Title = "Import Words";

			var __spacer1=new Spacer();

			var __subtitle1=new Subtitle();
__subtitle1.Text = "Add Words";
var __subtitle1h=__subtitle1;
			
			var __regular1=new Regular();
__regular1.Text = "Separated by comma or line.";
__regular1.Translate = true;
var __regular1h=__regular1.Set(x=>x.Style.Margin.Top=15f)
.Set(x=>x.Style.Margin.Bottom=15f);

			var __solveRioTextInput1=new SolveRioTextInput();
__solveRioTextInput1.Placeholder = "Copy your words here...";
__solveRioTextInput1.Squared = true;
__solveRioTextInput1.Lines = 10;
// TapSave works on Model.Words through this binding rather than reading the control.
__solveRioTextInput1.Bind("Text", ()=>Model.Words);
var __solveRioTextInput1h=__solveRioTextInput1;
			
			var __primaryButton1=new PrimaryButton();
__primaryButton1.Text = "Save";
__primaryButton1.Translate = true;
__primaryButton1.On(v=>v.Tapped,()=>Model.TapSave()).Set(x=>x.Style.Margin.Top=30f);
var __primaryButton1h=__primaryButton1;
			// Order here is display order: heading, hint, input, then button.
			await __spacer1.AddRange(new View[]{ __subtitle1h, __regular1h, __solveRioTextInput1h, __primaryButton1h});

			await Body.Add(__spacer1);
        }
    }
}
