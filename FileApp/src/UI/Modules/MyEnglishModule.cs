/*
 * Shows a "My Learning" panel with rows for accent, practice goal, translation and reminders, each
 * forwarding to its setting page. An update run on initialization and on page revisit fills the
 * rows from the current user, the current goal setting and the reminder list. The reminders row
 * lists the enabled times, or shows a "SELECT" prompt marked missing when there are none.
 */
namespace UI.Modules
{
	using Domain;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using UI.Pages;
	using Zebble;
	using static Domain.Reminder;

	[EscapeGCop("Auto-generated")]
	public class MyEnglishModule : ContentFrame
	{
		public readonly Bindable<string> Accent = new Bindable<string>();
		public readonly Bindable<string> Practice = new Bindable<string>();
		public readonly Bindable<string> Reminder = new Bindable<string>();
		public readonly Bindable<string> Location = new Bindable<string>();

		public SettingRow AccentModify;

		public SettingRow PracticeModify;

		public SettingRow LocationModify;

		public SettingRow ReminderModify;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var title = new TextView { CssClass = "title", Text = "My Learning" };

			AccentModify = new SettingRow { Id = @"AccentModify", Label = @"Accent" }.Bind("Value", Accent).On((SettingRow x) => x.Tapped, () =>
			{
				// A navigation failure is caught and shown as an alert instead of escaping the tap
				// handler.
				try
				{
					return Nav.Forward<AccentSetting>();
				}
				catch (Exception ex)
				{
					return Alert.Show(ex.Message);
				}
			});

			PracticeModify = new SettingRow { Id = @"PracticeModify", Label = @"Practice goal" }.Bind("Value", Practice).On((SettingRow x) => x.Tapped, () =>
			{
				try
				{
					return Nav.Forward<UI.Pages.GoalSetting>(new { x = true });
				}
				catch (Exception ex)
				{
					return Alert.Show(ex.Message);
				}
			});

			LocationModify = new SettingRow { Id = @"LocationModify", Label = @"Translation" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnTranslationTapped)).Bind("Value", Location);

			ReminderModify = new SettingRow { Id = @"ReminderModify", Label = @"Reminders" }.On((SettingRow x) => x.Tapped, new Func<Task>(OnReminderSelect)).Bind("Value", Reminder);

			await AddRange(title, AccentModify, PracticeModify, LocationModify, ReminderModify);
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			await NowAndOnPageRevisiting(Update);
		}

		Task Update()
		{
			// This sets the row directly rather than through the Accent bindable. An unset voice
			// counts as "gb" and shows "British", and any other voice shows "American".
			AccentModify.Value = User.Current.Voice.Or("gb") == "gb" ? "British" : "American";
			Practice.Value = Domain.GoalSetting.Current.Daily;

			Reminder.Value = GetReminderTimes();

			// With translations off the row reads "Never"; otherwise the location's name is split
			// from PascalCase into words.
			if (!User.Current.SeeTranslations) Location.Value = "Never";
			else Location.Value = User.Current.GetTranslationLocation().ToString().ToLiteralFromPascalCase();

			return Task.CompletedTask;
		}

		string GetReminderTimes()
		{
			string result = "";

			// Disabled reminders and reminders with a zero time are left out.
			foreach (var r in GetReminders())
				if (r.Enabled && r.Time.TotalSeconds > 0)
				{
					var time = LocalTime.Today.Add(r.Time);

					// Builds a 12-hour label that drops the minutes on the hour, so 19:30 becomes
					// "07:30pm" and 9:00 becomes "09am".
					var reminder = time.Minute > 0 ? $"{time:hh}:{time:mm}{time:tt}".ToLower() : $"{time:hh}{time:tt}".ToLower();

					result += $"{reminder}, ";
				}

			ReminderModify.SetMissing(result.None());

			if (result.None()) return "SELECT";

			// Strips the trailing ", " left by the loop, turning "07:30pm, 09am, " into "07:30pm,
			// 09am".
			result = result.Remove(result.Length - 2, 2);

			return result;
		}

		Task OnTranslationTapped() => Nav.Forward<TranslationSetting>();

		Task OnReminderSelect() => Nav.Forward<ReminderTimes>(new { isSetting = true });
	}
}
