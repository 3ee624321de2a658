using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Zebble;
using UI;
using Olive;

#pragma warning disable CS0108, CS9057
namespace UI.Pages
{
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/AskShareWithTeacherPopUp.zbl")]
	class AskShareWithTeacherPopUp : BaseFittedPopUp, ITemplate<VM.Pages.AskShareWithTeacherPopUp>, ITemplate
	{
		/// <summary>
		/// Builds the yes/no prompt: title, centred icon, then No and Yes side by side. The header
		/// close button is routed through TapClose to the same view model.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.BindBackgroundColor(
			 () =>
			Domain.SolveRioColors.Background2
			);
			var __spacer1 = new Spacer();
			var __bigTitle1 = new BigTitle() { Text = "Do you have a teacher?" }
						.BindTextColor(() => Domain.SolveRioColors.Text2);
			// The 15-unit margins above and below the icon separate it from the title and the
			// button row.
			var __center1 = new Center() { }.Set(x => x.Style.Margin.Top((float)15)).Set(x => x.Style.Margin.Bottom((float)15));
			var __icon1 = new Icon() { Xxxxl = true, Of = "great-job-2" };
			var __hButtonGroup1 = new HButtonGroup();
			var __secondaryButton1 = new SecondaryButton() { Text = "No" }.On(v => v.Tapped, () => @Model.TapNo());
			var __primaryButton1 = new PrimaryButton() { Text = "Yes" }.On(v => v.Tapped, () => @Model.TapYes());
			await __center1.Add(__icon1);
			// No is added before Yes, so Yes ends up on the right.
			await __hButtonGroup1.AddRange(__secondaryButton1, __primaryButton1);
			await __spacer1.AddRange(__bigTitle1, __center1, __hButtonGroup1);
			await Content.Add(__spacer1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.AskShareWithTeacherPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.AskShareWithTeacherPopUp>();
	}

	
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/TeacherPopUp.zbl")]
	class TeacherPopUp : BaseFittedPopUp, ITemplate<VM.Pages.TeacherPopUp>, ITemplate
	{
		/// <summary>
		/// Same layout as the teacher-sharing prompt, with its own title, icon and view model.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.BindBackgroundColor(
			 () =>
			Domain.SolveRioColors.Background2
			);
			var __spacer1 = new Spacer();
			var __bigTitle1 = new BigTitle() { Text = "Are you a teacher?" }
						.BindTextColor(() => Domain.SolveRioColors.Text2);
			var __center1 = new Center() { }.Set(x => x.Style.Margin.Top((float)15)).Set(x => x.Style.Margin.Bottom((float)15));
			var __icon1 = new Icon() { Xxxxl = true, Of = "great-job-1" };
			var __hButtonGroup1 = new HButtonGroup();
			var __secondaryButton1 = new SecondaryButton() { Text = "No" }.On(v => v.Tapped, () => @Model.TapNo());
			var __primaryButton1 = new PrimaryButton() { Text = "Yes" }.On(v => v.Tapped, () => @Model.TapYes());
			await __center1.Add(__icon1);
			await __hButtonGroup1.AddRange(__secondaryButton1, __primaryButton1);
			await __spacer1.AddRange(__bigTitle1, __center1, __hButtonGroup1);
			await Content.Add(__spacer1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.TeacherPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.TeacherPopUp>();
	}

	
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/RangeChangePopUp.zbl")]
	class RangeChangePopUp : BaseFittedPopUp, ITemplate<VM.Pages.RangeChangePopUp>, ITemplate
	{
		/// <summary>
		/// Builds the range picker: title, one radio row per item in Model.Items, an optional
		/// "don't ask again" box, then Cancel and Apply. Items are laid out in markup order, top to
		/// bottom.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// A single space rather than an empty string keeps the popup's title area in place
			// while the visible heading comes from the bound BigTitle below.
			this.Title = " ";
			var __bigTitle1 = new BigTitle() { Translate = true }
						.Bind(
						 () => Model.Title
						, x => x.Text)
						.Set(x => x.Style.Margin.Bottom((float)7.5));
			// Each row is a fixed 40 units high, so ten items take 400 units before the rule and
			// buttons.
			var __collectionView1 = new Zebble.CollectionView<VM.Pages.RangeChangePopUp.Item, ItemView> { Source = Model.Items, ItemSize = (float)40 };
			var __hRule1 = new HRule() { }.Set(x =>
			x.Style.Margin((float?)15, null, null, null, null, null, null)
			);
			var __customCheckBox1 = new CustomCheckBox() { Text = "Don't ask me again." }
						.Bind(
						 () => Model.DontAskAgain
						, x => x.Checked)
						.On(v => v.Tapped, () =>
			Model.ToggleCheck()
			)
						.Bind(
						 () => Model.HideDontAsk
						, x => x.Ignored);
			var __row1 = new Row() { }.Set(x => x.Style.Margin.Top((float)12));
			var __secondaryButton1 = new SecondaryButton() { Text = "Cancel", Translate = true }.On(v => v.Tapped, () => @Model.TapClose()).Set(x => x.Style.Margin.Right((float)7.5));
			// Apply stays disabled until HasSelected is true, so TapContinue is only reachable
			// from this button after a range has been picked.
			var __primaryButton1 = new PrimaryButton() { Text = "Apply", Translate = true }.On(v => v.Tapped, () => @Model.TapContinue()).Bind(
						 () => Model.HasSelected
						, x => x.Enabled);
			await __row1.AddRange(__secondaryButton1, __primaryButton1);
			await Content.AddRange(__bigTitle1, __collectionView1, __hRule1, __customCheckBox1, __row1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.RangeChangePopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.RangeChangePopUp>();
		
		
		/// <summary>
		/// Row template for the range list; each instance gets its own Item model and forwards the
		/// tap to Item.Tap, leaving selection rules to the view model.
		/// </summary>
		[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/RangeChangePopUp.zbl")]
		public class ItemView : Zebble.Stack, ITemplate<VM.Pages.RangeChangePopUp.Item>, ITemplate
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				var __customRadio1 = new CustomRadio() { }
						.Bind(
						 () => Model.Text
						, x => x.Text)
						.Bind(
						 () => Model.Selected
						, x => x.Checked)
						.On(v => v.Tapped, () =>
			@Model.Tap()
			)
						;
				await Add(__customRadio1);
			}
			
			
			public VM.Pages.RangeChangePopUp.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.RangeChangePopUp.Item>();
		}
	}

	
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/HandBookPopUp.zbl")]
	class HandBookPopUp : BaseFittedPopUp, ITemplate<VM.Pages.HandBookPopUp>, ITemplate
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.HeaderIcon = "handbook";
			this.Title = "How to start?";
			var __hGap1 = new HGap() { Xs = true };
			var __speakerIcon1 = new SpeakerIcon() { Sm = true }
						.Bind(
						 () => Model.IsMuted
						, x => x.IsMuted)
						.Bind(
						 () => Model.HideSpeaker
						, x => x.Ignored)
						.On(v => v.Tapped, () =>
			@Model.TapSpeaker()
			)
						;
			var __bulletText1 = new BulletText() { Text = "Your word list is unique to you. It's made up of every English word that matters in your life." }
						.Bind(
						 () => Domain.SolveRioColors.Text
						, x => x.Color);
			var __bulletText2 = new BulletText() { Text = "It's like a map, and your task is to uncover it." }
						.Bind(
						 () => Domain.SolveRioColors.Violet
						, x => x.Color).Set(x => x.Style.Margin.Top((float)15)).Set(x => x.Style.Margin.Bottom((float)15));
			var __bulletText3 = new BulletText() { Text = "So you see exactly which words you know, and which you should learn, and in one order." }
						.Bind(
						 () => Domain.SolveRioColors.Grape.OrIfDark(Domain.SolveRioColors.GrapeLight)
						, x => x.Color);
			var __bulletText4 = new BulletText() { Text = "Think of it as an investment. When this map is uncovered, it will guide your lifelong learning and help you to perfect your English." }
						.Bind(
						 () => Domain.SolveRioColors.FaintText2
						, x => x.Color).Set(x => x.Style.Margin.Top((float)15)).Set(x => x.Style.Margin.Bottom((float)15));
			var __primaryButton1 = new PrimaryButton() { Text = "OK", Translate = true }.On(v => v.Tapped, () => @Model.TapClose());
			// The speaker icon goes into the header's BeforeClose slot, so it sits just left of
			// the close control; the gap keeps the two from touching.
			await @Header.BeforeClose.AddRange(__hGap1, __speakerIcon1);
			await Content.AddRange(__bulletText1, __bulletText2, __bulletText3, __bulletText4, __primaryButton1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.HandBookPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.HandBookPopUp>();
		
		
		/// <summary>
		/// A coloured dot followed by a translated label. Color paints the dot and the text
		/// together, so a bullet always matches its text.
		/// </summary>
		class BulletText : Zebble.Row
		{
			/// <summary>
			/// Both setters act on controls created with the row, so they may be
			/// set in an object initializer before OnInitializing runs.
			/// </summary>
			public Zebble.Color Color { get => Label.TextColor; set { Bullet.Background(value); Label.TextColor(value); } }
			public string Text { set => Label.Text(value); }
			/// <summary>
			/// A size of 10 with radius 10 makes the square canvas fully rounded, giving a circular
			/// dot.
			/// </summary>
			readonly Canvas Bullet = new Canvas().Size(10).BorderRadius((float)10);
			readonly Regular Label = new Regular().Translate();
			/// <summary>
			/// Children are added in order dot, gap, label, which fixes left-to-right placement in
			/// the row.
			/// </summary>
			public override async Task OnInitializing()
			{
				await base.OnInitializing();
				await Add(Bullet);
				await Add(new HGap());
				await Add(Label);
			}
		}
	}

	
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/AssessmentStartPopUp.zbl")]
	class AssessmentStartPopUp : BaseFittedPopUp, ITemplate<VM.Pages.AssessmentStartPopUp>, ITemplate
	{
		/// <summary>
		/// Test offer: the icon is placed above the title here, and the buttons are stacked, Take
		/// the test first, with Not now below.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.BindBackgroundColor(
			 () =>
			Domain.SolveRioColors.Background2
			);
			var __spacer1 = new Spacer();
			var __center1 = new Center();
			// This icon loads an image file by Path, whereas the other popups name an icon with
			// Of.
			var __icon1 = new Icon() { Xxxxl = true, Path = "Images/Lexi/Assessment.png" };
			var __bigTitle1 = new BigTitle() { Text = "Take a quick test?" }
						.With(x => x.Translate = true)
						.BindTextColor(() => Domain.SolveRioColors.Text2);
			var __vGap1 = new VGap() { Sm = true };
			var __regular1 = new Regular() { Text = "If you are not sure about your level, you can take a quick test and figure it out.", TextAlignment = Zebble.Alignment.Center }
						.With(x => x.Translate = true).Set(x => x.Style.Margin.Top((float)12)).Set(x => x.Style.Margin.Bottom((float)15));
			var __primaryButton1 = new PrimaryButton() { Text = "Take the test", Translate = true }.On(v => v.Tapped, () =>
			@Model.TapYes()
			);
			var __vGap2 = new VGap() { Xs = true };
			var __secondaryButton1 = new SecondaryButton() { Text = "Not now", Translate = true }.On(v => v.Tapped, () =>
			@Model.TapNo()
			).Set(x => x.Style.Margin.Top((float)7.5));
			await __center1.Add(__icon1);
			await __spacer1.AddRange(__center1, __bigTitle1, __vGap1, __regular1, __primaryButton1, __vGap2, __secondaryButton1);
			await Content.Add(__spacer1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.AssessmentStartPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.AssessmentStartPopUp>();
	}

	
	[EscapeGCop("Auto-generated"), CacheView, Zebble.Services.Css.SourceCode("Views/Discover/LinkedInPopUp.zbl")]
	class LinkedInPopUp : BaseFittedPopUp, ITemplate<VM.Pages.LinkedInPopUp>, ITemplate
	{
		/// <summary>
		/// Same yes/no layout as the teacher prompts, wired to the LinkedIn view model.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.BindBackgroundColor(
			 () =>
			Domain.SolveRioColors.Background2
			);
			var __spacer1 = new Spacer();
			var __bigTitle1 = new BigTitle() { Text = "Do you have a LinkedIn account?" }
						.BindTextColor(() => Domain.SolveRioColors.Text2);
			var __center1 = new Center() { }.Set(x => x.Style.Margin.Top((float)15)).Set(x => x.Style.Margin.Bottom((float)15));
			var __icon1 = new Icon() { Xxxxl = true, Of = "linkedin" };
			var __hButtonGroup1 = new HButtonGroup();
			var __secondaryButton1 = new SecondaryButton() { Text = "No" }.On(v => v.Tapped, () => @Model.TapNo());
			var __primaryButton1 = new PrimaryButton() { Text = "Yes" }.On(v => v.Tapped, () => @Model.TapYes());
			await __center1.Add(__icon1);
			await __hButtonGroup1.AddRange(__secondaryButton1, __primaryButton1);
			await __spacer1.AddRange(__bigTitle1, __center1, __hButtonGroup1);
			await Content.Add(__spacer1);
		}
		
		public override Task TapClose() => @Model.TapClose();
		
		
		public VM.Pages.LinkedInPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.LinkedInPopUp>();
	}
}
