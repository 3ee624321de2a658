/*
 * Builds the page that shows writing feedback: the user's avatar, the analysed text from
 * Model.Final, and a section whose content depends on Model.IsLoading and Model.HasItems. While
 * loading, it shows a spinner with "Analysing...". Once loading ends, it shows either a "no
 * result" message with Try Again and Start Over links, or one feedback item at a time: a counter,
 * an optional suggestion, a reason, Previous and Next buttons, and Start Over. Views are created
 * first and nested bottom-up by the awaited Add calls at the end, so Body receives the tree only
 * once it is complete.
 */
namespace UI.Pages
{
	using System.Threading.Tasks;
	using Domain;
	using Olive;
	using VM.Pages;
	using Zebble;
	using Zebble.Mvvm;
	using Zebble.Services.Css;

	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Writing/WritingFeedback.zbl")]
	class WritingFeedback : ScrollableNavBarPage, ITemplate<VM.Pages.WritingFeedback>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.NavBar.Title = "Writing Feedback";
			var stack1 = new Stack().Padding(15);
			var center1 = new Center();
			var userAvatar1 = new UserAvatar
			{
				Xxl = true,
				Circle = true
			};
			var vGap1 = new VGap();
			var contentFrame1 = new ContentFrame();
			// Shows Model.Final as spannable text, bound through SpannableText rather than plain
			// Text.
			var solveRioSpannableTextView1 = new SolveRioSpannableTextView().Bind(x => x.SpannableText, () => Model.Final);
			// The converter negates IsLoading, so this spinner block is ignored when not loading
			// and visible only while loading.
			var stack2 = new Stack().Bind("Ignored", () => Model.IsLoading, x => !x);
			var middle1 = new Middle();
			var center2 = new Center();
			var spinnerIcon1 = new SpinnerIcon();
			var grey1 = new Grey
			{
				Text = "Analysing..."
			};
			// The results block is ignored while loading, which makes it and the spinner block
			// alternate.
			var stack3 = new Stack().Bind("Ignored", () => Model.IsLoading);
			// The "no result" message is ignored when HasItems is true, so it appears only after a
			// load that produced no items.
			var stack4 = new Stack().Bind("Ignored", () => Model.HasItems);
			var middle2 = new Middle();
			var grey2 = new Grey
			{
				Text = "The analysis did not yield any result."
			};
			var vGap2 = new VGap
			{
				Xs = true
			};
			var grey3 = new Grey
			{
				Text = "Would you like to attempt it again?"
			};
			var vGap3 = new VGap();
			var hButtonGroup1 = new HButtonGroup();
			var filler1 = new Filler();
			var hyperlink1 = new Hyperlink
			{
				Text = "Try Again",
				Translate = true
			}.On(v => v.Tapped, () => Model.Fetch()).Width(Lengths.Auto);
			var grey4 = new Grey
			{
				Text = "Or"
			}.Width(Lengths.Auto);
			var hyperlink2 = new Hyperlink
			{
				Text = "Start Over",
				Translate = true
			}.On(v => v.Tapped, () => Model.TapStartOver()).Width(Lengths.Auto);
			var filler2 = new Filler();
			// The item view is the reverse case: it is ignored when HasItems is false.
			var stack5 = new Stack().Bind("Ignored", () => Model.HasItems, x => !x);
			var center3 = new Center();
			var fittedSpacer1 = new FittedSpacer
			{
				Xs = true
			};
			var solveRioImage1 = new SolveRioImage
			{
				Path = "Images/Lexi/Lexi-General.png",
				Xxl = true
			};
			var light1 = new Light
			{
				Translate = true,
				TextAlignment = Alignment.Center
			}.Bind(a => a.Text, () => Model.CounterText);
			var vGap4 = new VGap();
			var contentFrame2 = new ContentFrame();
			var stack6 = new Stack();
			// The suggestion row, with its bulb icon, is ignored when HasSuggestion is false. The
			// Reason row below sits outside this stack, so it shows whether or not there is a
			// suggestion.
			var stack7 = new Stack().Bind(a => a.Ignored, () => Model.HasSuggestion, x => !x);
			var row1 = new Row();
			var formRow1 = new FormRow();
			var formLabel1 = new FormLabel
			{
				Text = "Suggestion",
				Translate = true
			};
			var regular1 = new Regular().Bind(x => x.Text, () => Model.Suggestion).Bind(x => x.TextColor, () => SolveRioColors.BrandGreen);
			var solveRioImage2 = new SolveRioImage
			{
				Path = "Images/Icons/bulb.png",
				Lg = true
			}.Margin(left: 15);
			var vGap5 = new VGap();
			var formRow2 = new FormRow();
			var formLabel2 = new FormLabel
			{
				Text = "Reason",
				Translate = true
			};
			var regular2 = new Regular().Bind(x => x.Text, () => Model.Reason);
			// The Previous and Next pair is ignored when CanMove is false. When visible, each
			// button's Enabled state follows HasPrevious or HasNext.
			var stack8 = new Stack().Bind(a => a.Ignored, () => Model.CanMove, x => !x);
			var vGap6 = new VGap();
			var hButtonGroup2 = new HButtonGroup();
			var secondaryButton1 = new SecondaryButton
			{
				Text = "Previous",
				Translate = true
			}.Bind(a => a.Enabled, () => Model.HasPrevious).On(a => a.Tapped, () => Model.TapPrevious());
			var primaryButton1 = new PrimaryButton
			{
				Text = "Next",
				Translate = true
			}.Bind(a => a.Enabled, () => Model.HasNext).On(a => a.Tapped, () => Model.TapNext());
			var vGap7 = new VGap();
			var center4 = new Center();
			var hyperlink3 = new Hyperlink
			{
				Text = "Start Over",
				Translate = true
			}.On(v => v.Tapped, () => Model.TapStartOver()).Width(Lengths.Auto);
			await formRow1.AddRange(formLabel1, regular1);
			await row1.AddRange(formRow1, solveRioImage2);
			await stack7.AddRange(row1, vGap5);
			await formRow2.AddRange(formLabel2, regular2);
			await hButtonGroup1.AddRange(filler1, hyperlink1, grey4, hyperlink2, filler2);
			await fittedSpacer1.Add(solveRioImage1);
			await stack6.AddRange(stack7, formRow2);
			await hButtonGroup2.AddRange(secondaryButton1, primaryButton1);
			await center2.Add(spinnerIcon1);
			await middle2.AddRange(grey2, vGap2, grey3, vGap3, hButtonGroup1);
			await center3.Add(fittedSpacer1);
			await contentFrame2.Add(stack6);
			await stack8.AddRange(vGap6, hButtonGroup2);
			await center4.Add(hyperlink3);
			await middle1.AddRange(center2, grey1);
			await stack4.Add(middle2);
			await stack5.AddRange(center3, light1, vGap4, contentFrame2, stack8, vGap7, center4);
			await center1.Add(userAvatar1);
			await contentFrame1.Add(solveRioSpannableTextView1);
			await stack2.Add(middle1);
			// Both alternatives go into stack3, so the loading flag hides them together, while
			// HasItems picks which one shows.
			await stack3.AddRange(stack4, stack5);
			await stack1.AddRange(center1, vGap1, contentFrame1, stack2, stack3);
			// Body gets the finished tree in one step, since everything below it was assembled
			// first.
			await this.Body.Add(stack1);
		}

		public VM.Pages.WritingFeedback Model = ViewModel.The<VM.Pages.WritingFeedback>();
		/// <summary>
		/// Grey is a Light text that is centred, coloured Dark6 and marked for translation in its
		/// constructor, so the status lines above need no per-instance settings.
		/// </summary>
		class Grey : Light
		{
			public Grey() => this.TextColor(SolveRioColors.Dark6).TextAlignment(Alignment.Center).Translate();
		}
	}
}
