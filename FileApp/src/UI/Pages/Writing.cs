/*
 * Builds a writing practice page. A suggested topic from Model.TaskTopic sits beside an image,
 * above a four-line text input bound to Model.WritingText and a button that calls
 * Model.TapContinue. While the device keyboard is shown, the page removes the spacer's bottom
 * padding and marks the two named gaps as ignored to save vertical space. It undoes both when the
 * keyboard hides. The keyboard handlers are attached in OnInitializing and detached in Dispose.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Olive;
    using VM.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Writing/Writing.zbl")]
    internal class Writing : MatchedScrollableNavBarPage, ITemplate<VM.Pages.Writing>
    {
        public VM.Pages.Writing Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Writing>();
        /// <summary>
        /// Kept as fields, rather than locals, so the keyboard handlers can change them after the
        /// layout is built.
        /// </summary>
        public MatchedSpacer Spacer = new MatchedSpacer();
        public VGap TopicGap = new VGap();
        public VGap ButtonGap = new VGap();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "Writing Practice";
            Spacer.Id = "Spacer";

            var __row1=new Row();

			var __middle1=new Middle();

			var __info1=new Info();
__info1.Text = "Suggested topic";
__info1.Translate = true;
__info1.TextAlignment = Alignment.Middle;
var __info1h=__info1;
			TopicGap.Id = "TopicGap";
TopicGap.Xs = true;

			var __subtitle1=new Subtitle();
__subtitle1.Translate = true;
__subtitle1.Bind("Text", ()=>Model.TaskTopic);
var __subtitle1h=__subtitle1;
			
			var __hGap1=new HGap();

			var __solveRioImage1=new SolveRioImage();
__solveRioImage1.Path = "Images/Lexi/Lexi-Writing.png";
__solveRioImage1.Stretch = Stretch.Default;
__solveRioImage1.Xxxl = true;
var __solveRioImage1h=__solveRioImage1;
			
			var __vGap1=new VGap();

			var __solveRioTextInput1=new SolveRioTextInput();
__solveRioTextInput1.Placeholder = "Write here...";
__solveRioTextInput1.Translate = true;
__solveRioTextInput1.Squared = true;
__solveRioTextInput1.Lines = 4;
__solveRioTextInput1.Bind("Text", ()=>Model.WritingText);
// The height follows the content, so the input grows as the user writes more lines.
var __solveRioTextInput1h=__solveRioTextInput1.Set(x=>x.Style.Height=Zebble.Length.AutoStrategy.Content);
			ButtonGap.Id = "ButtonGap";

			var __primaryButton1=new PrimaryButton();
__primaryButton1.Text = "Check my writing";
__primaryButton1.Translate = true;
__primaryButton1.On(v=>v.Tapped,()=>Model.TapContinue());
var __primaryButton1h=__primaryButton1;
			// Topic label, gap and bound topic text are stacked in the middle column.
			await __middle1.AddRange(new View[]{ __info1h, TopicGap, __subtitle1h });

			await __row1.AddRange(new View[]{ __middle1, __hGap1, __solveRioImage1h });

			// The button's gap is ButtonGap, which the keyboard handlers ignore and restore.
			await Spacer.AddRange(new View[]{ __row1, __vGap1, __solveRioTextInput1h, ButtonGap, __primaryButton1h });

			await Body.Add(Spacer);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Each subscription here has a matching removal in Dispose.
            Device.Keyboard.Shown += OnKeyboardShown;
            Device.Keyboard.Hidden += OnKeyboardHidden;
        }

        public override void Dispose()
        {
            // The keyboard events belong to the device, not the page. Without detaching, they
            // would still call these handlers after the page is disposed.
            Device.Keyboard.Shown -= OnKeyboardShown;
            Device.Keyboard.Hidden -= OnKeyboardHidden;

            base.Dispose();
        }

        void OnKeyboardShown()
        {
            // Passes 0 as the third padding value here, and 15 on hide, so the two handlers mirror
            // each other.
            Spacer.Padding(null, null, 0);
            // Ignoring both gaps lifts the input and button closer together while screen space is
            // reduced.
            ButtonGap.IgnoredAsync(true);
            TopicGap.IgnoredAsync(true);
        }

        void OnKeyboardHidden()
        {
            Spacer.Padding(null, null, 15);
            ButtonGap.IgnoredAsync(false);
            TopicGap.IgnoredAsync(false);
        }
    }
}
