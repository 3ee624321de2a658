/*
 * Pop-up that shows the view model's title, a translated daily-target line bound to DailyTarget
 * with a 15-unit bottom margin, and a progress view beneath it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;

namespace UI.Pages
{
	[CacheView, global::Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Misc/GoalPopUp.zbl")]
	partial class GoalPopUp : BaseFittedPopUp, ITemplate<global::VM.Pages.GoalPopUp>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Bind("Title", () => Model.Title);
			var __regular1 = new Regular { Translate = true }.Bind("Text", () => Model.DailyTarget).Set(v => ViewPropertySetterExtensions.Bottom(v.Style.Margin, 15));
			var __myprogress1 = new MyProgress();
			await Content.AddRange(__regular1, __myprogress1);
		}
		public override Task TapClose() => Model.TapClose();
		/// <summary>
		/// Resolved from ViewModel.The once, at construction; the bindings and TapClose both read
		/// this instance.
		/// </summary>
		public global::VM.Pages.GoalPopUp Model = ViewModel.The<global::VM.Pages.GoalPopUp>();
	}
}
