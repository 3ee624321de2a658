/*
 * Shows a sort-order pop-up with three toggle buttons, one per SortTypes value, each bound to the
 * model's SelectedSortType. Each binding turns the value into a flag by comparison, so only the
 * button whose value equals SelectedSortType appears selected. Tapping a button calls its own Tap
 * method on the model, which is where the selection changes.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Olive;
using Olive.Entities;
using Olive.Entities.Data;
using Zebble.Mvvm;
using static System.ZebbleExtensions;
using O = Zebble.ViewExtensions;
using VM.Pages;

namespace UI.Pages
{
	[CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCodeAttribute("Views/MyWords/WordsListFilterPopUp.zbl")]
	class WordsListFilterPopUp : global::UI.BaseFittedPopUp, global::Zebble.ITemplate<global::VM.Pages.WordsListFilterPopUp>, Zebble.ITemplate
	{
		public global::VM.Pages.WordsListFilterPopUp Model = ViewModel.The<global::VM.Pages.WordsListFilterPopUp>();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Title = "Sort by...";
			await Content.AddRange(new global::PrimaryToggleButton
			{
				Text = "Alphabetic",
				Translate = true
			}.Bind("IsSelected", () => Model.SelectedSortType, x => x == global::VM.Pages.WordsListFilterPopUp.SortTypes.Alphabetic).On(v => v.Tapped, () => Model.TapAlphabetic()), new global::PrimaryToggleButton
			{
				// This label maps to HighestRank, and the Easiest First label maps to LowestRank.
				// The 7.5 top and bottom margins space this middle button from the other two.
				Text = "Hardest First",
				Translate = true
			}.Bind("IsSelected", () => Model.SelectedSortType, x => x == global::VM.Pages.WordsListFilterPopUp.SortTypes.HighestRank).On(v => v.Tapped, () => Model.TapHighestRank()).Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f)), new global::PrimaryToggleButton
			{
				Text = "Easiest First",
				Translate = true
			}.Bind("IsSelected", () => Model.SelectedSortType, x => x == global::VM.Pages.WordsListFilterPopUp.SortTypes.LowestRank).On(v => v.Tapped, () => Model.TapLowestRank()));
		}

		/// <summary>
		/// Closing is delegated to the view model's TapClose.
		/// </summary>
		public override Task TapClose() => Model.TapClose();
	}
}
