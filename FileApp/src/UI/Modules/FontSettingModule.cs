/*
 * Shows a "Settings" panel of four rows for dark mode, text size, word casing and auto pronounce,
 * and each row opens its own settings page when tapped. The displayed texts are recomputed from
 * the current user when the module initializes and on every page revisit. A change made on a
 * forwarded page therefore shows on return.
 */
namespace UI.Modules
{
	using Domain;
	using System;
	using System.Threading.Tasks;
	using Zebble;
	using UI.Pages;

	[EscapeGCop("Auto-generated")]
	public class FontSettingModule : ContentFrame
	{
		public readonly Bindable<string> AutoPronounce = new Bindable<string>();
		public readonly Bindable<string> WordCasing = new Bindable<string>();
		public readonly Bindable<string> Font = new Bindable<string>();
		public readonly Bindable<string> Theme = new Bindable<string>();

		public SettingRow ThemeModify;

		public SettingRow FontModify;

		public SettingRow WordCasingModify;

		public SettingRow AutoPronounceModify;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var title = new TextView { CssClass = "title", Text = "Settings" };

			ThemeModify = new SettingRow { Id = @"ThemeModify", Label = @"Dark mode" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnThemeSelect)).Bind("Value", Theme);

			FontModify = new SettingRow { Id = @"FontModify", Label = @"Text size" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnFontSizeSelect)).Bind("Value", Font);

			WordCasingModify = new SettingRow { Id = @"WordCasingModify", Label = @"Word casing" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnWordCasingSelect)).Bind("Value", WordCasing);

			AutoPronounceModify = new SettingRow { Id = @"AutoPronounceModify", Label = @"Auto pronounce" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnAutoPronounceSelect)).Bind("Value", AutoPronounce);

			await AddRange(title, ThemeModify, FontModify, WordCasingModify, AutoPronounceModify);
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			await NowAndOnPageRevisiting(() =>
			{
				// Each boolean becomes display text: AutoPronounce true shows "ON" and false shows
				// "OFF", while LargeText true shows "Large" and false shows "Normal".
				AutoPronounce.Value = User.Current.AutoPronounce ? "ON" : "OFF";
				// Empty or unset casing shows "Proper case", and exactly "lower" shows "lower
				// case". Any other stored value, for example "upper", falls through to "UPPER
				// case".
				WordCasing.Value = User.Current.Casing.Or("") == "" ? "Proper case" : User.Current.Casing == "lower" ? "lower case" : "UPPER case";
				Font.Value = User.Current.LargeText ? "Large" : "Normal";
				// The theme text is taken straight from CurrentTheme without mapping.
				Theme.Value = User.Current.CurrentTheme();
			});
		}

		Task OnThemeSelect() => Nav.Forward<ThemeSetting>();

		Task OnFontSizeSelect() => Nav.Forward<FontSizeSetting>();

		Task OnWordCasingSelect() => Nav.Forward<WordCasingSetting>();

		Task OnAutoPronounceSelect() => Nav.Forward<AutoPronounceSetting>();
	}
}
