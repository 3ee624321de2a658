/*
 * Shows the accent choice as two toggle buttons, American and British. Each button calls its own
 * model method on tap and binds IsSelected to a model flag, so the model alone decides which one
 * appears selected. The back button is routed to Model.TapBack.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

namespace UI.Pages
{
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/PreferredAccent.zbl")]
    class PreferredAccent : OnboardingPage<VM.Pages.PreferredAccent>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var VGap1 = new VGap();

            // AutoFlash is off, and selection comes only from the IsAmericanSelected binding.
            var PrimaryToggleButton1 = new PrimaryToggleButton {
			Text = "🇺🇸  American",
			Translate = true,
			AutoFlash = false
		}.On(v => v.Tapped, () => Model.TapAmerican()).Bind(nameof(Zebble.ToggleButton.IsSelected), () => Model.IsAmericanSelected);

            var VGap2 = new VGap();

            var PrimaryToggleButton2 = new PrimaryToggleButton {
			Text = "🇬🇧\U000e0067\U000e0062\U000e0065\U000e006e\U000e0067\U000e007f  British",
			Translate = true,
			AutoFlash = false
		}.On(v => v.Tapped, () => Model.TapBritish()).Bind(nameof(Zebble.ToggleButton.IsSelected), () => Model.IsBritishSelected);

            await Content.AddRange(VGap1, PrimaryToggleButton1, VGap2, PrimaryToggleButton2);
        }

        /// <summary>
        /// Back navigation returns the model's TapBack task, so the model controls what going back
        /// does.
        /// </summary>
        public override Task OnBackTapped()
        {
            return Model.TapBack();
        }
    }
}
