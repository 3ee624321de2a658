/*
 * Settings page where the user switches three challenge types on or off and then saves. Each
 * toggle reads its checked state from a selection flag on the view model, and when changed it
 * calls the matching Tap method. Save calls TapSave. Every row is an icon, a small gap, a label
 * whose text is the challenge type's Description, and the toggle.
 */
#pragma warning disable
namespace UI.Pages
{
	using VM.Pages;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Zebble;
	using UI;

	[Zebble.CacheView]
	[Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Settings/ChallengeTypes.zbl")]
	internal class ChallengeTypes : UI.NavBarPage, Zebble.ITemplate<VM.Pages.ChallengeTypes>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			NavBar.Title = "Challenge Types";
			var spacer = new MatchedSpacer();
			var frame = new ContentFrame();

			var exampleRow = new Row();
			// Checked comes from the model flag, while user changes go through
			// TapGivenExampleConfirmRemembering, so the model keeps the state and the toggle only
			// reflects it.
			var exampleToggle = new Zebble.Toggle().Bind("Checked", () => Model.IsGivenExampleConfirmRememberingSelected).On(v => v.Changed, () => Model.TapGivenExampleConfirmRemembering());

			var definitionRow = new Row();
			var definitionToggle = new Zebble.Toggle().Bind("Checked", () => Model.IsGivenDefinitionPickSpellingSelected).On(v => v.Changed, () => Model.TapGivenDefinitionPickSpelling());

			var audioRow = new Row();
			var audioToggle = new Zebble.Toggle().Bind("Checked", () => Model.IsGivenAudioPickSpellingSelected).On(v => v.Changed, () => Model.TapGivenAudioPickSpelling());

			var save = new PrimaryButton { Text = "Save", Translate = true }.On(v => v.Tapped, () => Model.TapSave());

			await exampleRow.AddRange(new Zebble.View[] { new Prefix { Of = "check" }, new HGap { Xs = true }, new Label { Target = Domain.ChallengeType.GivenExampleConfirmRemembering, Translate = true }, exampleToggle });
			await definitionRow.AddRange(new Zebble.View[] { new Prefix { Of = "clipboard" }, new HGap { Xs = true }, new Label { Target = Domain.ChallengeType.GivenDefinitionPickSpelling, Translate = true }, definitionToggle });
			await audioRow.AddRange(new Zebble.View[] { new Prefix { Of = "aa" }, new HGap { Xs = true }, new Label { Target = Domain.ChallengeType.GivenAudioPickSpelling, Translate = true }, audioToggle });
			await frame.AddRange(new Zebble.View[] { exampleRow, new VGap { Xs = true }, definitionRow, new VGap { Xs = true }, audioRow });
			// The Filler and gap sit between the toggle frame and Save, so the button comes after
			// the spare space rather than directly under the rows.
			await spacer.AddRange(new Zebble.View[] { frame, new Filler(), new VGap(), save });
			await this.Body.Add(spacer);
		}
		private class Prefix : Icon // Ln: 22
		{
			/// <summary>
			/// Small, slightly faded icon, centred vertically against the label text beside it.
			/// </summary>
			public Prefix() { this.Sm().Opacity(0.85f).CenterVertically(); } // Ln: 23
		}
		private class Label : Regular // Ln: 26
		{
			public Label() { this.Width(Zebble.Length.AutoStrategy.Content).Padding(left: 5); } // Ln: 28
			/// <summary>
			/// Write-only: setting Target looks up the enum value's Description through FastEnum
			/// and shows it as the label text, which Translate then covers.
			/// </summary>
			public Domain.ChallengeType Target { set => this.Text(System.FastEnum<Domain.ChallengeType>.Description(value)); } // Ln: 27
		}
		public new VM.Pages.ChallengeTypes Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ChallengeTypes>();
	}
}
