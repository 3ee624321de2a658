/*
 * Shows a "Data" settings panel with three tappable rows for preloading, definition GIFs and
 * example types. The row values come from bindables that a refresh fills when the module
 * initializes and again when the page is revisited. This means a choice made on a forwarded page
 * or popup appears when the user returns. The example-types row is marked missing while that
 * setting is empty.
 */
namespace UI.Modules
{
	using Domain;
	using System;
	using System.Threading.Tasks;
	using Zebble;
	using UI.Pages;

	[EscapeGCop("Auto-generated")]
	public class DataSettingModule : ContentFrame
	{
		public readonly Bindable<string> PreLoad = new Bindable<string>();
		public readonly Bindable<string> DefinitionGIF = new Bindable<string>();
		public readonly Bindable<string> ExampleType = new Bindable<string>();

		public SettingRow PreLoadModify;

		public SettingRow DefinitionGIFsModify;

		public SettingRow ExampleTypesModify;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var title = new TextView { CssClass = "title", Text = "Data" };

			// Each row gets its tap handler and then has its Value bound to a bindable, so a later
			// change to the bindable updates the row text.
			PreLoadModify = new SettingRow { Id = @"PreLoadModify", Label = @"Preload video/song" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnPreLoadSelect)).Bind("Value", PreLoad);

			DefinitionGIFsModify = new SettingRow { Id = @"DefinitionGIFsModify", Label = @"Definition GIFs" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnDefinitionGIFsSelect)).Bind("Value", DefinitionGIF);

			ExampleTypesModify = new SettingRow { Id = @"ExampleTypesModify", Label = @"Example types" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnExampleTypesSelect)).Bind("Value", ExampleType);

			await AddRange(title, PreLoadModify, DefinitionGIFsModify, ExampleTypesModify);
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			await NowAndOnPageRevisiting(Refresh);

			void Refresh()
			{
				// Unset settings show a default instead: "Never", "Always", or the "SELECT"
				// prompt.
				PreLoad.Value = User.Current.PreBuffer.Or("Never");
				DefinitionGIF.Value = User.Current.DefinitionGIFS.Or("Always");
				ExampleType.Value = User.Current.ExampleTypes.Or("SELECT");

				// Flags the row missing only when no example types are stored.
				ExampleTypesModify.SetMissing(User.Current.ExampleTypes.None());
			}
		}

		Task OnPreLoadSelect() => Nav.Forward<PreLoadSetting>();

		Task OnDefinitionGIFsSelect() => Nav.Forward<DefinitionGIFsSetting>();

		Task OnExampleTypesSelect() => Nav.ShowPopUp<ExamplesFilter>();
	}
}
