/*
 * Builds a pop-up for bulk-importing words: a prompt, an eight-line text input whose Text is bound
 * both ways to the view model's Words, and an Import button that calls the model's TapUpload. The
 * close action is also handed to the model, so the view holds no logic of its own.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Olive;
using Olive.Entities;
using Olive.Entities.Data;
using Zebble.Mvvm;
using O = Zebble.ViewExtensions;
using VM.Pages;

namespace UI.Pages
{
	[CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCodeAttribute("Views/MyWords/ImportWordsPopUp.zbl")]
	class ImportWordsPopUp : global::UI.BaseFittedPopUp, global::Zebble.ITemplate<global::VM.Pages.ImportWordsPopUp>, Zebble.ITemplate
	{
		/// <summary>
		/// Obtained through ViewModel.The rather than constructed, so the bindings and tap handlers
		/// below act on that instance.
		/// </summary>
		public global::VM.Pages.ImportWordsPopUp Model = ViewModel.The<global::VM.Pages.ImportWordsPopUp>();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Title = "Import your words";
			await Content.AddRange(new Regular
			{
				Text = "Copy and paste your word list, separated by comma or line.",
				Translate = true
			}, new SolveRioTextInput
			{
				Placeholder = "Add your words here",
				Squared = true,
				Lines = 8,
				Translate = true
			}.Bind("Text", () => Model.Words).Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(7.5f)), new PrimaryButton
			{
				Text = "Import",
				Translate = true
			}.On(v => v.Tapped, () => Model.TapUpload()));
		}

		/// <summary>
		/// Routes closing to the view model instead of the base pop-up's own handling.
		/// </summary>
		public override Task TapClose() => Model.TapClose();
	}
}
