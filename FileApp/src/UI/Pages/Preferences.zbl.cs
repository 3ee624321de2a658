/*
 * Builds the settings screen as one scrolling page of grouped rows and binds every switch, value
 * and tap to a shared Preferences view model. Each row is an Item whose MiddleRow holds an icon, a
 * label and an optional value or caret, sometimes followed by a toggle or switch group. Values
 * shown on screen are read from the Model field through Bind, and taps are passed back to it
 * through On handlers. Whole rows or sections are hidden by binding Ignored to model flags. Logout
 * and account deletion go through two page methods that run a follow-up step only when the model
 * reports success.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Olive;
using SolveRio.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using Domain;
using VM.Pages;

namespace UI.Pages
{
	/// <summary>
	/// Inside this class, the names Item, MiddleRow, Label and Value refer to the nested classes
	/// declared at the end, because nested types take precedence over Zebble's own types. Their
	/// fixed height, padding, fonts and alignment therefore apply to every row built in the markup
	/// below.
	/// </summary>
	[CacheView]
	[EscapeGCop("Auto-generated")]
	[global::Zebble.Services.Css.SourceCode("Views/Settings/Preferences.zbl")]
	class Preferences : ScrollableNavBarPage, ITemplate<VM.Pages.Preferences>
	{
		/// <summary>
		/// Everything is built in code here rather than from a markup file, and the whole tree is
		/// added to Body in a single awaited call.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			// The base page's markup initialization is awaited before NavBar and Body are touched,
			// so its own setup is complete before the title is set and content is added.
			await base.InitializeFromMarkup();
			NavBar.Title = "Settings";
			// Everything sits inside one Spacer, and its children appear top to bottom in this
			// order: developer tools, My Account, Learning, Translation, Review Cards,
			// Data/Storage, Careful!, and the version Info line.
			await Body.Add(new Spacer
			{
				new Stack
				{
					// The developer section and the VGap after it share one Stack, so that the
					// Ignored binding on the Stack hides both together. The converter x => !x
					// makes Ignored true whenever ToolsAvailable is false.
					new ContentFrame
					{
						// The developer row labels "ABTests" and "Show Logs" and the button texts
						// set no Translate flag, so only this header and "Become Basic" are marked
						// for translation in this block.
						new Header { Text = "Developer Tools", Translate = true }.Set(x=>x.Style.Margin.Bottom(7.5f)),
						new Item
						{
							new MiddleRow
							{
								// The toggle's Checked state is read from ForceToBasic through the
								// binding. Each Changed event is reported to the model through
								// TapForceToBasic, so the model decides the stored value.
								new Icon { Sm = true, Of = "user-check" }.Set(x=>x.Style.Margin.Right(3.75f)),
								new Label { Text = "Become Basic", Translate = true }
							}.Set(x=>x.Style.Margin.Right(3.75f)),
							new Zebble.Toggle().Bind(x => x.Checked, () => Model.ForceToBasic)
							.On(x=>x.Changed, ()=>Model.TapForceToBasic())
						}.Set(x=>x.Style.Margin.Bottom(15)),
						new Item
						{
							new MiddleRow
							{
								// A Filler sits between the label and the CaretIcon, so rows that
								// show no value still keep the caret at the right edge.
								new Icon { Sm = true, Of = "aa" }.Set(x=>x.Style.Margin.Right(3.75f)),
								new Label() { Text = "ABTests" }.Set(x => x.Style.Margin.Right(3.75f)),
								new Filler().Set(x => x.Style.Margin.Right(3.75f)),
								new CaretIcon()
							},
						}.On(x => x.Tapped, () => Model.TabABTestsManage()).Set(x => x.Style.Margin.Bottom(7.5f)),
						new Item
						{
							new MiddleRow
							{
								// This row and the ABTests row call Model methods through their
								// Tapped handlers. Every Item in this page that has no On(Tapped)
								// handler only hosts its toggle or switches.
								new Icon { Sm = true, Of = "clipboard" }.Set(x=>x.Style.Margin.Right(3.75f)),
								new Label() { Text = "Show Logs" }.Set(x => x.Style.Margin.Right(3.75f)),
								new Filler().Set(x => x.Style.Margin.Right(3.75f)),
								new CaretIcon()
							},
						}.On(x => x.Tapped, () => Model.TabShowLogs()).Set(x => x.Style.Margin.Bottom(7.5f)),
						new Row
						{
							new PrimaryButton { Text = "Upload Userfile", Dense = true }
							.On(x=>x.Tapped,()=>Model.UploadUserFile())
							.Set(x=> x.Style.Margin(3.75f)),
							new PrimaryButton { Text = "Repeated GC.Collect", Dense = true }
							.On(x=>x.Tapped,()=>Model.AggressiveGC())
							.Set(x=> x.Style.Margin(3.75f))
						}
					},
					new VGap()
				}.Bind(x => x.Ignored, () => Model.ToolsAvailable, x => !x),
				new ContentFrame
				{
					new Header { Text = "My Account", Translate = true }.Set(x=>x.Style.Margin.Bottom(7.5f)),
					new Item
					{
						new MiddleRow
						{
							// Value is bound to MembershipType, so the text on the right follows
							// the model. The Tapped handler is attached to the whole Item, not
							// just the caret.
							new Icon { Sm = true, Of = "user-check" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label { Text = "Membership", Translate = true }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Value().Set(x=>x.Style.Margin.Right(3.75f)).Bind(x => x.Text,()=>Model.MembershipType),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapMembership()).Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// The Name, Birth Year and Email rows follow one pattern: the Value is
							// bound to a model property, and a tap on the row calls the matching
							// Tap method.
							new Icon { Sm = true, Of = "clipboard" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Name", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x => x.Text, () => Model.Name)
							.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapAccountInfo()).Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							new Icon { Sm = true, Of = "clock" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text="Birth Year", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x=> x.Text,()=>Model.BirthYear)
							.Set(x=> x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapAgeSetting()),
					new Item
					{
						new MiddleRow
						{
							new Icon { Sm = true, Of = "mail" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text="Email", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x=> x.Text,()=>Model.Email)
							.Set(x=> x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapEmailSetting()).Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// No value is shown for Login to Portal, so a Filler takes the Value's
							// place and keeps the caret aligned with the rows above.
							new Icon { Sm = true, Of = "log-in-portal" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Login to Portal", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Filler().Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapLoginToPortal()).Set(x => x.Style.Margin.Bottom(3.75f)),
					new HRule().Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// Tapped is wired to the page's own TapLogout instead of a lambda on
							// Model. The follow-up step only runs after the model's result has
							// been checked.
							new Icon { Sm = true, Of = "log-out" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Logout", Translate = true }.Set(x=>x.Style.Margin.Right(3.75f)),
						}
					}.On(x => x.Tapped, TapLogout)
				},
				new ContentFrame
				{
					new Header { Text = "Learning", Translate = true }.Set(x=>x.Style.Margin.Right(3.75f)),
					new VGap { Xxs = true },
					new Item
					{
						new MiddleRow
						{
							// LanguageLevelTitle supplies the displayed level text, and tapping
							// the row hands control to TapEnglishLevel.
							new Icon { Sm = true, Of = "aa" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "English Level", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x => x.Text, () => Model.LanguageLevelTitle)
							.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapEnglishLevel()).Set(x => x.Style.Margin.Bottom(7.5f)),
					new Item
					{
						new MiddleRow
						{
							// Each flag IconSwitch has its own Checked binding, IsBritishVoice or
							// IsAmericanVoice, and its own tap method. Which switch appears
							// checked depends on those two model values.
							new Icon { Sm = true, Of = "accent-icon" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Preferred Accent", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new SwitchGroup
						{
							new IconSwitch{ Path = "Images/Flags/gb.png" }
							.Bind(x => x.Checked, () => Model.IsBritishVoice)
							.On(x => x.Tapped, () => Model.TapBritishVoice()),
							new IconSwitch{ Path = "Images/Flags/us.png" }
							.Bind(x => x.Checked, () => Model.IsAmericanVoice)
							.On(x => x.Tapped, () => Model.TapAmericanVoice())
						}
					}.Set(x => x.Style.Margin.Bottom(3.75f)),

					new Item
					{
						new MiddleRow
						{
							// Daily Goal shows the model's DailyGoal text and opens its setting
							// through TapDailyGoal.
							new Icon { Sm = true, Of = "flag_contextmenu" }
							.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Daily Goal", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x => x.Text, () => Model.DailyGoal)
							.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapDailyGoal())
					.Set(x => x.Style.Margin.Bottom(3.75f)),

					new Item
					{
						new MiddleRow
						{
							// RemindersText supplies a summary string for the reminder row, and
							// tapping it calls TapReminderTimes.
							new Icon { Sm = true, Of = "bell" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Reminders", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x => x.Text, () => Model.RemindersText)
							.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapReminderTimes())
					.Set(x => x.Style.Margin.Bottom(3.75f)),

					new Item
					{
						new MiddleRow
						{
							// Monthly Progress Report follows the same toggle pattern as Become
							// Basic: Checked comes from MonthlyProgressReport, and changes go to
							// TapProgressReport.
							new Icon { Sm = true, Of = "mail" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Monthly Progress Report", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.MonthlyProgressReport)
						.On(x => x.Changed, () => Model.TapProgressReport())
					}
				}.Set(x => x.Style.Margin.Top(15)),
				new ContentFrame
				{
					new Header { Text = "Translation", Translate = true },
					new VGap { Xs = true },
					new Item
					{
						new MiddleRow
						{
							// The Value shows NativeLanguageName, the language the two toggles
							// below depend on.
							new Icon { Sm = true, Of = "message-circle" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Language", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value().Bind(x => x.Text, () => Model.NativeLanguageName)
							.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapLanguageSelection())
					.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// With the x => !x converter, this row is hidden when
							// IsLanguageSupported is false.
							new Icon { Sm = true, Of = "tablet" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Translate UI", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.TranslateUI)
						.On(x => x.Changed, () => Model.TapTranslateUI())
					}.Bind(x => x.Ignored, () => Model.IsLanguageSupported,
					x => !x).Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// This binding has no converter, so it has the opposite sense to the
							// row above: the row is hidden when IsNativeEnglish is true.
							new Icon { Sm = true, Of = "server" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Translate Review Cards", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.SeeTranslations)
						.On(x => x.Changed, () => Model.TapSeeTranslations())
					}.Bind(x => x.Ignored, () => Model.IsNativeEnglish),
				}.Set(x => x.Style.Margin.Top(15)),
				new ContentFrame
				{
					new Header { Text = "Review Cards", Translate = true }.Set(x => x.Style.Margin.Bottom(7.5f)),
					new Item
					{
						new MiddleRow
						{
							// VolumeIcon is used here in place of an Icon with an Of name, and the
							// toggle reports changes through TapPlaySound.
							new VolumeIcon().Set(x => x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Sound effects", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.SoundEffects)
						.On(x => x.Changed, () => Model.TapPlaySound())
					}.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// Checked is bound to SeeHardWordBanner, and changes are reported to
							// TapShowHardWordBanner.
							new Icon { Sm = true, Of = "message-circle" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text="Hard Word Alert", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.SeeHardWordBanner)
						.On(x => x.Changed, () => Model.TapShowHardWordBanner())
					}.Set(x=>x.Style.Margin.Bottom(3.75f)),
					new Item {
						new MiddleRow
						{
							// Each of the three casing switches is bound to its own model flag and
							// calls its own tap method. Their "Aa", "aa" and "AA" texts are not
							// marked for translation.
							new Icon { Sm = true, Of = "aa" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label { Text = "Casing", Translate = true },
						}.Set(x => x.Style.Margin.Right(3.75f)),
						new SwitchGroup
						{
							new Switch { Text = "Aa" }
							.Bind(x => x.Checked, () => Model.IsNeutralCasing)
							.On(x => x.Tapped, () => Model.TapNeutralCasing()),
							new Switch { Text = "aa" }
							.Bind(x => x.Checked, () => Model.IsLowerCasing)
							.On(x => x.Tapped, () => Model.TapLowerCasing()),
							new Switch { Text = "AA" }
							.Bind(x => x.Checked, () => Model.IsUpperCasing)
							.On(x => x.Tapped, () => Model.TapUpperCasing())
						}
					}.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// The Value text here is the fixed, translated word "Change" and is
							// not bound, unlike the Values in the rows above.
							new Icon { Sm = true, Of = "files" }
							.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label { Text = "Challenge Types", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value { Text = "Change", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapChallengeTypes())
					.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// Word Examples reuses the fixed "Change" value and sends taps to
							// TapWordExamples.
							new Icon { Sm = true, Of = "Examples" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label { Text = "Word Examples", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new Value { Text = "Change", Translate = true }.Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapWordExamples())
				}.Set(x => x.Style.Margin.Top(15)),
				new ContentFrame
				{
					new Header { Text = "Data/Storage", Translate = true }.Set(x=>x.Style.Margin.Bottom(7.5f)),
					new Item
					{
						new MiddleRow
						{
							// The Video Backgrounds toggle reads VideoBackground but reports
							// changes to ChangeCardBackground rather than a Tap-prefixed method.
							new Icon { Sm = true, Of = "card-background" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Video Backgrounds", Translate = true },
						},
						new Zebble.Toggle().Bind(x => x.Checked, () => Model.VideoBackground)
						.On(x => x.Changed, () => Model.ChangeCardBackground())
					}.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// Import Words shows no value, so a Filler keeps its caret aligned.
							new Icon { Sm = true, Of = "download" }
							.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text="Import Words", Translate = true },
							new Filler().Set(x => x.Style.Margin.Right(3.75f)),
							new CaretIcon()
						}
					}.On(x => x.Tapped, () => Model.TapImportWords())
					.Set(x => x.Style.Margin.Bottom(3.75f)),
					new Item
					{
						new MiddleRow
						{
							// Clear cache has no caret or value; tapping anywhere on the row calls
							// TapClearCache.
							new Icon { Sm = true, Of = "storage-icon" }
							.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Clear cache", Translate = true },
						}
					}.On(x => x.Tapped, () => Model.TapClearCache())
				}.Set(x => x.Style.Margin.Top(15)),
				new ContentFrame
				{
					new Header { Text = "Careful!", Translate = true }.Set(x => x.Style.Margin.Bottom(7.5f)),
					new Item
					{
						new MiddleRow
						{
							// The red colour is applied through a binding to SolveRioColors.Red,
							// unlike the other labels, whose colours come from styles.
							new Icon { Sm = true, Of = "trash" }.Set(x=>x.Style.Margin.Right(3.75f)),
							new Label() { Text = "Delete Account", Translate=true }
							.Bind(x => x.TextColor, () => SolveRioColors.Red),
						}
					}.On(x => x.Tapped, TapDeleteAccount)
				}.Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f)),
				new Info { Translate = true }.Bind(x=>x.Text,()=>Model.VersionMessage)
			});
		}

		/// <summary>
		/// Called when the Logout row is tapped.
		/// </summary>
		async Task TapLogout()
		{
			// Model.TapLogout returns a bool; on false the method returns at once and
			// LogoutPushNotification is not awaited.
			if (!await Model.TapLogout()) return;

			await LogoutPushNotification();
		}

		/// <summary>
		/// Follows the same pattern as TapLogout, but uses the model's account deletion result as
		/// the condition.
		/// </summary>
		async Task TapDeleteAccount()
		{
			if (!await Model.TapDeleteAccount()) return;

			await LogoutPushNotification();
		}

		static async Task LogoutPushNotification()
		{
		}

		/// <summary>
		/// The field initializer runs during construction, before any method call, so every Bind
		/// and On lambda in InitializeFromMarkup reads this one instance from
		/// Zebble.Mvvm.ViewModel.The.
		/// </summary>
		public VM.Pages.Preferences Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Preferences>();

		/// <summary>
		/// Each row has height 32 and a vertical margin of 3. Set calls in the markup run after
		/// this constructor, so, for example, Bottom(15) on the Become Basic row replaces the
		/// bottom margin of 3 while the top stays 3.
		/// </summary>
		class Item : Row
		{
			public Item() => this.Height(32).Margin(vertical: 3);
		}

		/// <summary>
		/// Direction is set to horizontal so that icon, label, filler or value and caret sit left
		/// to right on one line.
		/// </summary>
		class MiddleRow : Middle
		{
			public MiddleRow() => this.Set(x => x.Direction = RepeatDirection.Horizontal);
		}

		/// <summary>
		/// Label sizes its width to its content, which leaves the rest of the row to a Filler or
		/// Value.
		/// </summary>
		class Label : Bold
		{
			public Label() : base(default)
			{
				this.Padding(vertical: 3).Width(Length.AutoStrategy.Content)
					.Font(size: 13);
			}
		}

		/// <summary>
		/// Value is right-aligned and uses font size 12 against Label's 13, so bound values sit at
		/// the row's right edge in smaller text.
		/// </summary>
		public class Value : Bold
		{
			public Value() : base(default)
			{
				this.Padding(vertical: 3)
					.TextAlignment(Alignment.MiddleRight)
					.Opacity(0.85f) // This is done to make sure value is paler than label
					.Font(size: 12);
			}
		}
	}
}
