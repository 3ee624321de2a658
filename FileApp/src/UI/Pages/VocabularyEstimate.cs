/*
 * Builds an onboarding results page for a vocabulary estimate: a pointer showing the estimated
 * CEFR level above a progress bar, seven level labels from A0 to C2 under the bar, three framed
 * rows with CEFR, TOEFL and IELTS estimates and their descriptions, and a footer with buttons.
 * InitializeFromMarkup creates every view, binds text, colours and visibility to Model, and nests
 * children from the innermost out before attaching the top-level views to Content and Footer.
 * After rendering, OnRendered sizes the gaps between the level labels from the bar's measured
 * width. When navigation starts, OnNavigationStarted styles the bar and moves the pointer to the
 * end of the filled part. Tapping a button or going back hands control to Model.
 */
namespace UI.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Zebble;
	using Olive;
	using Domain;
	
	[Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/VocabularyEstimate.zbl")]
	internal class VocabularyEstimate : OnboardingPage<VM.Pages.VocabularyEstimate>
	{
		/// <summary>
		/// Calls the base first, then builds the whole tree; each container is filled before it is
		/// added to its parent, and Content and Footer receive finished subtrees last.
		/// </summary>
		protected override async System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// Ignored is bound to TestIsComplete, so this red warning and the gap under it appear
			// only while the test is incomplete.
			var __light1 = new Light{Text = "Your assesment test was incomplete.", Xs = true, TextAlignment = Alignment.Center, Translate = true}.Bind(x => x.Ignored, () => Model.TestIsComplete).Bind(x => x.TextColor, () => Domain.SolveRioColors.Red);
			var __vGap1 = new VGap{Xs = true}.Bind(x => x.Ignored, () => Model.TestIsComplete);
			var __title1 = new Title{TextAlignment = Alignment.Center, Translate = true}.Bind(x => x.Text, () => Model.SizeText);
			var __vGap2 = new VGap{Xl = true};
			// The ZIndex of 1 keeps the image above the frame that follows, which is pulled up
			// into it by a negative top margin of 12.
			var __imageView1 = new Zebble.ImageView{Path = "Images/Lexi/lexi_assessment.png", Alignment = Alignment.Middle}.Set(x => x.Style.Height = 80).Set(x => x.Style.Margin.Right = 30.0f).Set(x => x.Style.ZIndex = 1);
			var __contentFrame1 = new ContentFrame().Set(x => x.Style.Height(100)).Set(x => x.Style.Margin(top: -12));
			// The pointer, bar and label row are fields rather than locals, so the Id and style
			// are set on the existing instances and the render and navigation handlers can reach
			// them later.
			LevelPointer.Id = "LevelPointer";
			LevelPointer.Set(x => x.Style.Padding(0.0f));
			// Auto width makes the pointer as wide as its level text; OnNavigationStarted uses
			// half of that width to centre the pointer over the end of the fill.
			var __bold1 = new Bold{Translate = true}.Bind(x => x.Text, () => Model.EstimatedCEFRLevel).Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Turquoise).Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Padding(vertical: 5.0f, horizontal: 10.0f));
			var __guide_TheTriangle1 = new global::Guide.TheTriangle{Of = "point-down-turquoise", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			LevelProgress.Id = "LevelProgress";
			// The bar's fill ratio follows EstimateLevelProgress, and the fill's right edge is
			// where the pointer is placed.
			LevelProgress.Bind(x => x.Ratio, () => Model.EstimateLevelProgress);
			AssessmentResultLevelsDividerContainer.Id = "AssessmentResultLevelsDividerContainer";
			// Each of the seven level markers is a FittedSpacer holding a small downward triangle
			// and an 8-point label; six HGaps sit between them, and OnRendered sets the gaps'
			// widths.
			var __fittedSpacer1 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle2 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView1 = new Zebble.TextView{Text = "A0"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap1 = new HGap();
			var __fittedSpacer2 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle3 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView2 = new Zebble.TextView{Text = "A1"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap2 = new HGap();
			var __fittedSpacer3 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle4 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView3 = new Zebble.TextView{Text = "A2"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap3 = new HGap();
			var __fittedSpacer4 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle5 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView4 = new Zebble.TextView{Text = "B1"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap4 = new HGap();
			var __fittedSpacer5 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle6 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView5 = new Zebble.TextView{Text = "B2"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap5 = new HGap();
			var __fittedSpacer6 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle7 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView6 = new Zebble.TextView{Text = "C1"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __hGap6 = new HGap();
			var __fittedSpacer7 = new FittedSpacer().Set(x => x.Style.Padding(0.0f));
			var __guide_TheTriangle8 = new global::Guide.TheTriangle{Of = "assessment-result-level-pointer", Alignment = Alignment.TopCenter}.Set(x => x.Style.Height = 10).Set(x => x.Style.Width = 10);
			var __textView7 = new Zebble.TextView{Text = "C2"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7).Set(x => x.Style.Width = default(Length.AutoStrategy)).Set(x => x.Style.Font.Size = 8f);
			var __vGap3 = new VGap{Xl = true};
			// The CEFR, TOEFL and IELTS frames share one layout: a 65 by 65 violet box with the
			// test name and a rounded level badge, then a padded description. The row's left
			// margin of -2 matches the 2-point border, so the box covers the frame's left border.
			var __contentFrame2 = new ContentFrame().Set(x => x.Style.Height(65)).Set(x => x.Style.Padding(0.0f)).Set(x => x.Style.BorderRadius = 0.0f).Set(x => x.Style.Border = 2).Set(x => x.Style.Border.Color = Domain.SolveRioColors.Violet8);
			var __row1 = new Row().Set(x => x.Style.Margin.Left = -2);
			var __spacer1 = new Spacer().Set(x => x.Style.Height = 65).Set(x => x.Style.Width = 65).Set(x => x.Style.Padding(all: 10)).Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet8);
			var __stack1 = new Zebble.Stack();
			var __title2 = new Title{Sm = true, Text = "CEFR"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Width = default(Length.AutoStrategy));
			var __stack2 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Grape2).Set(x => x.Style.Width = 40).Set(x => x.Style.BorderRadius = 5.0f);
			// Shows the same EstimatedCEFRLevel as the pointer label, but unlike that label and
			// the TOEFL and IELTS badges it is not marked for translation.
			var __title3 = new Title().Bind(x => x.Text, () => Model.EstimatedCEFRLevel).Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Padding.Top = 4.0f);
			var __spacer2 = new Spacer().Set(x => x.Style.Padding(vertical: 15.0f, horizontal: 5.0f)).Set(x => x.Style.Margin.Top = 6.0f);
			var __light2 = new Light{Xs = true, TextAlignment = Alignment.MiddleCenter, Translate = true}.Bind(x => x.Text, () => Model.EstimateCEFRLevelDescription);
			var __vGap4 = new VGap{Sm = true};
			var __contentFrame3 = new ContentFrame().Set(x => x.Style.Height(65)).Set(x => x.Style.Padding(0.0f)).Set(x => x.Style.BorderRadius = 0.0f).Set(x => x.Style.Border = 2).Set(x => x.Style.Border.Color = Domain.SolveRioColors.Violet8);
			var __row2 = new Row().Set(x => x.Style.Margin.Left = -2);
			var __spacer3 = new Spacer().Set(x => x.Style.Height = 65).Set(x => x.Style.Width = 65).Set(x => x.Style.Padding(all: 10)).Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet8);
			var __stack3 = new Zebble.Stack();
			var __title4 = new Title{Sm = true, Text = "TOEFL"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Width = default(Length.AutoStrategy));
			var __stack4 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Grape2).Set(x => x.Style.Width = 40).Set(x => x.Style.BorderRadius = 5.0f);
			var __title5 = new Title{Translate = true}.Bind(x => x.Text, () => Model.EstimatedTOEFLLevel).Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Padding.Top = 4.0f);
			var __spacer4 = new Spacer().Set(x => x.Style.Padding(vertical: 15.0f, horizontal: 5.0f)).Set(x => x.Style.Margin.Top = 6.0f);
			var __light3 = new Light{Xs = true, TextAlignment = Alignment.MiddleCenter, Translate = true}.Bind(x => x.Text, () => Model.EstimatedTOEFLLevelDescription);
			var __vGap5 = new VGap{Sm = true};
			var __contentFrame4 = new ContentFrame().Set(x => x.Style.Height(65)).Set(x => x.Style.Padding(0.0f)).Set(x => x.Style.BorderRadius = 0.0f).Set(x => x.Style.Border = 2).Set(x => x.Style.Border.Color = Domain.SolveRioColors.Violet8);
			var __row3 = new Row().Set(x => x.Style.Margin.Left = -2);
			var __spacer5 = new Spacer().Set(x => x.Style.Height = 65).Set(x => x.Style.Width = 65).Set(x => x.Style.Padding(all: 10)).Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet8);
			var __stack5 = new Zebble.Stack();
			var __title6 = new Title{Sm = true, Text = "IELTS"}.Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Width = default(Length.AutoStrategy));
			var __stack6 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Grape2).Set(x => x.Style.Width = 40).Set(x => x.Style.BorderRadius = 5.0f);
			var __title7 = new Title{Translate = true}.Bind(x => x.Text, () => Model.EstimatedIELTSLevel).Bind(x => x.TextColor, () => Domain.SolveRioColors.White).Set(x => x.Style.Padding.Top = 4.0f);
			var __spacer6 = new Spacer().Set(x => x.Style.Padding(vertical: 15.0f, horizontal: 5.0f)).Set(x => x.Style.Margin.Top = 6.0f);
			var __light4 = new Light{Xs = true, TextAlignment = Alignment.MiddleCenter, Translate = true}.Bind(x => x.Text, () => Model.EstimatedIELTSLevelDescription);
			var __vGap6 = new VGap{Xl = true};
			var __light5 = new Light{Text = "NOTE: This assessment is only testing your vocabulary", TextAlignment = Alignment.Center, Xs = true, Translate = true};
			var __row4 = new Row();
			// Try again and the gap after it are hidden once the test is complete, leaving
			// Continue alone in the footer row.
			var __secondaryButton1 = new SecondaryButton{Text = "Try again", Translate = true}.On(x => x.Tapped, () => Model.TryAgain()).Bind(x => x.Ignored, () => Model.TestIsComplete);
			var __hGap7 = new HGap().Bind(x => x.Ignored, () => Model.TestIsComplete);
			var __primaryButton1 = new PrimaryButton{Text = "Continue", Translate = true}.On(x => x.Tapped, () => Model.TapContinue());
			// The innermost views are nested first: titles into badge stacks, then triangles and
			// labels into the level markers, then boxes and descriptions into spacers.
			await __stack1.Add(__title2);
			await __stack2.Add(__title3);
			await __stack3.Add(__title4);
			await __stack4.Add(__title5);
			await __stack5.Add(__title6);
			await __stack6.Add(__title7);
			await __fittedSpacer1.AddRange(__guide_TheTriangle2, __textView1);
			await __fittedSpacer2.AddRange(__guide_TheTriangle3, __textView2);
			await __fittedSpacer3.AddRange(__guide_TheTriangle4, __textView3);
			await __fittedSpacer4.AddRange(__guide_TheTriangle5, __textView4);
			await __fittedSpacer5.AddRange(__guide_TheTriangle6, __textView5);
			await __fittedSpacer6.AddRange(__guide_TheTriangle7, __textView6);
			await __fittedSpacer7.AddRange(__guide_TheTriangle8, __textView7);
			await __spacer1.AddRange(__stack1, __stack2);
			await __spacer2.Add(__light2);
			await __spacer3.AddRange(__stack3, __stack4);
			await __spacer4.Add(__light3);
			await __spacer5.AddRange(__stack5, __stack6);
			await __spacer6.Add(__light4);
			// The pointer holds the level label above its triangle, so its centre lines up with
			// the triangle's tip.
			await LevelPointer.AddRange(__bold1, __guide_TheTriangle1);
			// The order given sets the display order from A0 to C2, alternating marker and gap;
			// OnRendered tells gaps from markers by checking for HGap.
			await AssessmentResultLevelsDividerContainer.AddRange(__fittedSpacer1, __hGap1, __fittedSpacer2, __hGap2, __fittedSpacer3, __hGap3, __fittedSpacer4, __hGap4, __fittedSpacer5, __hGap5, __fittedSpacer6, __hGap6, __fittedSpacer7);
			await __row1.AddRange(__spacer1, __spacer2);
			await __row2.AddRange(__spacer3, __spacer4);
			await __row3.AddRange(__spacer5, __spacer6);
			// The pointer, bar and level row share one frame, so the pointer's parent is this
			// frame and its left padding enters the pointer's position.
			await __contentFrame1.AddRange(LevelPointer, LevelProgress, AssessmentResultLevelsDividerContainer);
			await __contentFrame2.Add(__row1);
			await __contentFrame3.Add(__row2);
			await __contentFrame4.Add(__row3);
			await __row4.AddRange(__secondaryButton1, __hGap7, __primaryButton1);
			// Sets the top-to-bottom order of the page; the note about vocabulary testing comes
			// last, and the button row goes to Footer, not Content.
			await Content.AddRange(__light1, __vGap1, __title1, __vGap2, __imageView1, __contentFrame1, __vGap3, __contentFrame2, __vGap4, __contentFrame3, __vGap5, __contentFrame4, __vGap6, __light5);
			await Footer.Add(__row4);
		}

		/// <summary>
		/// Created when the page is constructed, so these instances exist before
		/// InitializeFromMarkup adds them to the tree.
		/// </summary>
		public FittedSpacer LevelPointer = new();
		public ProgressBar LevelProgress = new();
		public Row AssessmentResultLevelsDividerContainer = new();

		/// <summary>
		/// The back action is left entirely to the view model.
		/// </summary>
		public override Task OnBackTapped() => Model.TapBack();

		/// <summary>
		/// Runs after the base render so the bar has a measured ActualWidth; only the HGap children
		/// of the level row are resized, and the markers keep their own widths.
		/// </summary>
		public override async Task OnRendered()
		{
			await base.OnRendered();

			// 84 is taken off the bar's width and the rest is split evenly among the six gaps; for
			// a bar 300 wide each gap gets (300 - 84) / 6 = 36.
			foreach (var divider in AssessmentResultLevelsDividerContainer.CurrentChildren)
				if (divider is HGap) divider.Width.Set((LevelProgress.ActualWidth - 84) / 6);
		}

		/// <summary>
		/// Styles the bar, then places the pointer from the fill's measured right edge, so the
		/// position reflects the Ratio bound from EstimateLevelProgress.
		/// </summary>
		protected override async Task OnNavigationStarted()
		{
			await base.OnNavigationStarted();

			// The track and the fill are both set to a height of 12, so the fill covers the
			// track's full height.
			LevelProgress.Progress.BackgroundColor = SolveRioColors.Violet7;
			LevelProgress.Height(12);
			LevelProgress.Progress.Height(12);

			// X is the fill's right edge minus half the pointer's width, plus the frame's left
			// padding; with a right edge of 150, a pointer 40 wide and no padding, X is 150 - 20 +
			// 0 = 130, centring the pointer on the end of the fill.
			LevelPointer.X(LevelProgress.Progress.ActualRight - LevelPointer.ActualWidth / 2 + LevelPointer.Parent.Padding.Left.CurrentValue);
		}
	}
}
