/*
 * Generic onboarding page layout whose view model is resolved from ViewModel.The<TViewModel>()
 * when the page object is created. InitializeFromMarkup builds the body top to bottom: a progress
 * bar, a title and subtitle block, a Lottie animation, the BeforeScroller slot, a sticky scroller
 * around Content, and a Footer button group. Each optional section is bound to a Hide flag on the
 * model, so subclasses mostly fill Content, BeforeScroller and Footer.
 */
using System;
using System.Collections.Generic;
using Zebble;
using Zebble.Mvvm;
using System.Threading.Tasks;
using VM.Pages;
using Olive;

namespace UI
{
	using static Settings;
	using static Domain.SolveRioColors;

	[EscapeGCop("Auto-generated")]
	[CacheView]
	[Zebble.Services.Css.SourceCode("Templates/OnboardingPage.zbl")]
	abstract class OnboardingPage<TViewModel> : NavBarPage, ITemplate<TViewModel> where TViewModel : OnboardingBase
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// The progress area is skipped when Model.HideProgress is true, otherwise its bar
			// ratio follows Model.Progress.
			var __hSpacer1 = new HSpacer().Bind("Ignored", () => Model.HideProgress).Set(x => x.Style.Margin.Bottom(30));
			var __progressBar1 = new ProgressBar().Bind("Ratio", () => Model.Progress);
			var __hSpacer2 = new HSpacer { Xxl = true }.Bind("Ignored", () => Model.HidePageTitle);
			// Text3 and Background resolve through the static import of Domain.SolveRioColors.
			var __bigTitle1 = new BigTitle { Translate = true, Wrap = true }.Bind("Text", () => Model.PageTitle).Bind("TextColor", () => Text3).Set(x => x.Style.Margin.Bottom(7.5));
			var __info1 = new Info { Translate = true, Wrap = true }.Bind("Text", () => Model.PageSubtitle).Bind("Ignored", () => Model.HidePageSubtitle).Set(x => x.Style.Margin.Bottom(15));
			var __stack1 = new Stack().Bind("Ignored", () => Model.HideLottie);
			var __lottie1 = new Lottie().Bind("File", () => Model.LottieFile).Set(x => x.Style.Margin.Top(15)).Set(x => x.Style.Margin.Bottom(15));
			BeforeScroller.Id = "BeforeScroller";
			Scroller.Id = "Scroller";
			Content.Id = "Content";
			// The footer container takes the theme's onboarding margin and the Background colour,
			// giving the buttons a solid backdrop.
			var __spacer1 = new Spacer().Set(x => x.Style.Padding.Bottom(30)).Set(x => { x.Style.Margin = Theme.OnboardingMargin.Raw(); x.Style.BackgroundColor = Background; });
			Footer.Id = "Footer";
			await __hSpacer1.Add(__progressBar1, retainParent: false);
			await __hSpacer2.AddRange(new View[] { __bigTitle1, __info1 });
			await __stack1.Add(__lottie1, retainParent: false);
			// Only Content sits inside the scroller, so the header sections above and the footer
			// below stay outside the scroll.
			await Scroller.Add(Content, retainParent: false);
			await __spacer1.Add(Footer, retainParent: false);
			await Body.AddRange(new View[] { __hSpacer1, __hSpacer2, __stack1, BeforeScroller, Scroller, __spacer1 });
		}

		/// <summary>
		/// Resolved in a field initializer so the bindings built in InitializeFromMarkup have a
		/// model to read.
		/// </summary>
		public TViewModel Model = ViewModel.The<TViewModel>();
		public Stack BeforeScroller = new Stack();
		public VStickyScroll Scroller = new VStickyScroll();
		public HSpacer Content = new HSpacer();
		public VButtonGroup Footer = new VButtonGroup();
	}
}
