/*
 * Builds an "About me" section with a title and three tappable rows for name, age and native
 * language, each showing the text of one string bindable. When the module initializes, and again
 * each time its page is revisited, it copies the current user's details into those bindables. It
 * shows "SELECT" where a detail is absent and marks those rows as missing. Tapping a row opens the
 * screen that edits that detail.
 */
using Domain;
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;
using Zebble.Plugin;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    public class AboutMeModule : ContentFrame
    {
		/// <summary>
		/// Each row's displayed value is bound to one of these, so assigning Value in
		/// OnInitializing updates the row text.
		/// </summary>
		public readonly Bindable<string> Language = new Bindable<string>(), Age = new Bindable<string>(), Name = new Bindable<string>();
		public SettingRow NameField, AgeField, NativeLanguage;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var title = new TextView { CssClass = "title", Text = "About me" };
			// Chaining On(...) and Bind(...) wires the tap handler and binds the row's Value
			// property to Name before the row is added to the module.
			NameField = new SettingRow { Id = "NameField", Label = "Name" }.On(x => x.Tapped, OnSelectName).Bind("Value", Name);
			AgeField = new SettingRow { Id = "AgeField", Label = "Your age" }.On(x => x.Tapped, OnSelectAge).Bind("Value", Age);
			NativeLanguage = new SettingRow { Id = "NativeLanguage", Label = "Native language" }.On(x => x.Tapped, OnSelectLanguage).Bind("Value", Language);

			await this.AddRange(new View[] { title, NameField, AgeField, NativeLanguage });
		}
		public override async Task OnInitializing()
        {
            await base.OnInitializing();

            await NowAndOnPageRevisiting(() =>
            {
                Age.Value = User.Current.AgeType.Or("SELECT");
                Language.Value = (User.Current.NativeLanguage?.Name).Or("SELECT");
                // The name shows "SELECT" unless both first and last name have a value; for
                // example, a missing last name alone is enough.
                Name.Value = User.Current.FirstName.None() || User.Current.LastName.None() ? "SELECT" : $"{User.Current.FirstName} {User.Current.LastName}";

                AgeField.SetMissing(User.Current.AgeType == null);
                NativeLanguage.SetMissing(User.Current.NativeLanguage == null);
                // The missing mark follows FullName rather than the separate first and last name
                // checks used for the displayed text.
                NameField.SetMissing(User.Current.FullName.LacksValue());
            });
        }

        /// <summary>
        /// Language is picked through SelectLanguage.Launch, while age and name push full pages
        /// with Nav.Forward.
        /// </summary>
        Task OnSelectLanguage() => SelectLanguage.Launch();
        Task OnSelectAge() => Nav.Forward<AgeSetting>();
        Task OnSelectName() => Nav.Forward<AccountInfoPage>();
    }
}
