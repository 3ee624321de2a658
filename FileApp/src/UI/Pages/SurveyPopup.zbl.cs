/*
 * Shows a 1-to-10 recommendation survey pop-up, with one labelled radio button per score, a Skip
 * link and a Submit button. Submit reads the score back from the label beside the active radio
 * button and rejects an empty choice. Both closing paths mark the guide Key as seen and record a
 * "Rate" analytics event, with Skip recording 0. After a valid submit, a score of 10 offers a
 * store rating prompt, and any other outcome opens the survey form in an embedded browser.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using UI;
using Zebble;
using Zebble.Device;
using Zebble.Plugin;
using Zebble.Services;
using Zebble.Services.Css;
using Olive;
using Olive.Security;
using Olive.Entities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using static Zebble.Nav;
using static System.ZebbleExtensions;
using static Zebble.ViewExtensions;
using AsyncEvent = System.Threading.Tasks.Task;
using AsyncEvent_TouchEventArgs = System.Threading.Tasks.Task<Zebble.TouchEventArgs>;
using AsyncEvent_NavigationEventArgs = System.Threading.Tasks.Task<Zebble.NavigationEventArgs>;

namespace UI.Pages
{
	[global::Olive.EscapeGCopAttribute("Auto-generated")]
	[global::Zebble.Services.Css.SourceCodeAttribute("Views/Learn/Discover/SurveyPopup.zbl")]
	internal class SurveyPopup : BaseModal
	{
		private const string Url = "https://docs.google.com/forms/d/e/FORM_ID/viewform?embedded=true";
		
		/// <summary>
		/// Builds the header row of image and question, then the score row, the "Not likely"/"Very
		/// likely" labels and the Skip/Submit row, all inside one padded stack.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			global::Zebble.Stack __stack1 = new global::Zebble.Stack().Set(x =>
			{
				x.Style.Width = Length.AutoStrategy.Content;
			}).Set(x =>
			{
				StylesheetPropertyExtensions.Padding(x.Style, null, 15, 0);
			});
			global::Zebble.Row __row1 = new global::Zebble.Row().Set(x =>
			{
				x.Style.Margin.Bottom = 35;
			});
			 Image.Id = "Image";
			 Image.Path = "images/casual.png";
			Image.Set(x =>
			{
				x.Style.Height = 80;
			}).Set(x =>
			{
				x.Style.Width = 82;
			}).Set(x =>
			{
				x.Style.Margin.Right = 20;
			}).Set(x =>
			{
				x.Style.Margin.Left = 10;
			});
			 Subtitle.Id = "Subtitle";
			Subtitle.Text = "How likely are you to recommend SolveRio to friends?";
			Subtitle.Set(x =>
			{
				x.Style.Margin.Top = 10;
			});
			 RadioGroup.Id = "RadioGroup";
			RadioGroup.Set(x =>
			{
				x.Style.Margin.Bottom = 10;
			});
			await __row1.AddRange(new View[] {Image, Subtitle});
			await __stack1.AddRange(new View[] {__row1, RadioGroup});
			await Content.Add(__stack1);
			// Each score gets a column one tenth of the row wide, holding its number label above a
			// centered radio button, so ten columns fill the row exactly.
			foreach(var rate in Enumerable.Range(1, 10))
			{
				global::Zebble.Stack __stack2 = new global::Zebble.Stack().Set(x =>
				{
					x.Style.Width = 10.Percent();
				});
				global::Zebble.TextView __textView1 = new global::Zebble.TextView()
				{
					Text = $"{rate}",
				}.Set(x =>
				{
					x.Style.Font.Size = 11;
				}).Set(x =>
				{
					x.Style.Margin.Bottom = 5;
				}).Set(x =>
				{
					x.Style.TextAlignment = Alignment.Center;
				});
				global::Zebble.Center __center1 = new global::Zebble.Center();
				RadioButton radio = new RadioButton();
				await __center1.Add(radio);
				await __stack2.AddRange(new View[] {__textView1, __center1});
				await RadioGroup.Add(__stack2);
			}
			 TextGroup.Id = "TextGroup";
			TextGroup.Set(x =>
			{
				StylesheetPropertyExtensions.Padding(x.Style, null, 5, 0);
			}).Set(x =>
			{
				x.Style.Margin.Bottom = 40;
			});
			var __textView2 = new TextView { Text = "Not likely" }.Set(x =>
			{
				x.Style.Font.Size = 11;
			});
			var __textView3 = new TextView { Text = "Very likely" }.Set(x =>
			{
				x.Style.Font.Size = 11;
			}).Set(x =>
			{
				x.Style.TextAlignment = Alignment.Right;
			});
			 Row __row2 = new global::Zebble.Row();
			var SkipEvent = new Link { Text = "Skip" }.On(x => x.Tapped, ClosePopup);
			global::Zebble.Link __link1 = SkipEvent.Set(x =>
			{
				x.Style.Height = 45;
			}).Set(x =>
			{
				x.Style.Width = 80;
			}).Set(x =>
			{
				x.Style.Margin.Right = 20;
			}).Set(x =>
			{
				x.Style.Border = 0;
			});
			var SubmitEvent = new PrimaryButton(null) { Text = "Submit" }.On(x => x.Tapped, Submit);
			global::Zebble.PrimaryButton __primaryButton1 = SubmitEvent.Set(x =>
			{
				x.Style.Width = Length.AutoStrategy.Content;
			}).Set(x =>
			{
				x.Style.Margin.Top = 0;
			});
			await TextGroup.AddRange(new View[] {__textView2, __textView3});
			await __row2.AddRange(new View[] {__link1, __primaryButton1});
			await __stack1.AddRange(new View[] {TextGroup, __row2});
		}

		public ImageView Image = new();

		public TextView Subtitle = new TextView();
		public Row RadioGroup = new();
		public Row TextGroup = new Row();

		/// <summary>
		/// Goes from each active radio button up through its Center to the score column and parses
		/// that column's label; for the button under "7" this gives 7. FirstOrDefault takes the
		/// first active button found and gives 0 when none is active.
		/// </summary>
		async Task Submit()
		{
			var rate = this.AllDescendents().OfType<RadioButton>().Where(x => x.Active).Select(x => x.Parent.Parent.FindDescendent<TextView>().Text.To<int>()).FirstOrDefault();
			// Zero can't come from a label, which run 1 to 10, so it means no score was chosen and
			// the pop-up stays open.
			if (rate == 0)
			{
				await Alert.Show("Please select a rating.");
				return;
			}
			Guide.Seen(Key);
			Analytics.Record(Scope, "Rate", new { rate = rate });
			// The pop-up is closed before any follow-up prompt or browser opens.
			await CloseTouched();
			// The confirm dialog only appears for a score of 10; declining it falls through to the
			// survey form just like lower scores.
			if (rate == 10 && await Alert.Confirm("❤️ Amazing!", $"Will you kindly give us a 5 star rating?"))
			{
				// Feedback is only flagged as given when the user accepts the rating prompt.
				UserSession.Current.FeedbackGiven = true;
				await ReviewPrompt.LaunchRating();
			}
			else await EmbeddedBrowser.Launch("Survey", Url);
		}

		/// <summary>
		/// Skip is recorded as a rate of 0, which is the same value Submit treats as no choice.
		/// </summary>
		async Task ClosePopup()
		{
			Guide.Seen(Key);
			Analytics.Record(Scope, "Rate", new { rate = 0 });
			await CloseTouched();
		}

		/// <summary>
		/// Set from outside before showing the pop-up; both closing paths pass it to Guide.Seen.
		/// </summary>
		public static string Key;

		static readonly AnalyticsScope Scope;
	}
}
