/*
 * Builds the onboarding screen for choosing the UI language, with a fixed English option and a
 * second option whose label comes from Model.NativeLanguageName. Each radio's Checked state is
 * bound to the view model, and taps go to the model's handlers. The Continue button sits in the
 * footer, apart from the options.
 */
namespace UI.Pages
{
	using System.Threading.Tasks;
	using Olive;
	using VM.Pages;
	using Zebble;
	using Zebble.Services.Css;

	[EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/SelectUILanguage.zbl")]
	class SelectUILanguage : OnboardingPage<VM.Pages.SelectUILanguage>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			var customRadio1 = new CustomRadio
			{
				Text = "English"
			}.Bind("Checked", () => Model.UseEnglish).On(x => x.Tapped, () =>
			{
				Model.TapEnglish();
			});
			var vGap1 = new VGap
			{
				Xs = true
			};
			// The second radio has no literal Text, because its label is bound to the view model's
			// native language name.
			var customRadio2 = new CustomRadio().Bind("Checked", () => Model.UseNative).Bind("Text", () => Model.NativeLanguageName).On(x => x.Tapped, () =>
			{
				Model.TapNative();
			});
			var primaryButton1 = new PrimaryButton
			{
				Text = "Continue",
				Translate = true
			}.On(x => x.Tapped, () => Model.TapContinue());
			await Content.AddRange(customRadio1, vGap1, customRadio2);
			await Footer.Add(primaryButton1);
		}
	}
}
