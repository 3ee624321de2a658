/*
 * Shows a pop-up where the user reports a word's content by picking reasons from a horizontal
 * multi-select list, with an optional free-text reason. Launch opens the pop-up with the word,
 * content type and content id. OnSubmit reads those values back by the same parameter names.
 * OnSubmit requires at least one reason, and requires text whenever "Other" is picked. It then
 * sends a queue message with the reasons joined by commas and closes the pop-up. When the type is
 * "Video", Launch also reports the word's primary sense to the video provider after the pop-up
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Controls;
using Olive;
using Domain;
using Domain.Services;

namespace UI.Pages
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Views/Definition/ReportContent.zbl")]
	internal class ReportContent : BaseModal
	{
		public ScrollView OptionsListScrollView = new ScrollView();
		public OptionsList<string> ReportTypeOptionsList = new OptionsList<string>();
		public TextInput Reason = new TextInput();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			OptionsListScrollView.Id = "OptionsListScrollView";
			ReportTypeOptionsList.Id = "ReportTypeOptionsList";
			ReportTypeOptionsList.Direction = Zebble.RepeatDirection.Horizontal;
			// Several reasons can be selected at once; OnSubmit joins all of them into one string.
			ReportTypeOptionsList.MultiSelect = true;
			System.ZebbleExtensions.Set<Zebble.OptionsList<string>>(ReportTypeOptionsList, new System.Action<Zebble.OptionsList<string>>((Zebble.OptionsList<string> x) =>
			{
				Zebble.Stylesheet style = x.Style;
				System.Nullable<System.Single> __right1 = new System.Nullable<System.Single>(0f);
				System.Nullable<System.Single> __bottom1 = new System.Nullable<System.Single>((float)20);
				Zebble.StylesheetPropertyExtensions.Margin(style, default(System.Nullable<System.Single>), __bottom1, __right1, default(System.Nullable<System.Single>), default(System.Nullable<System.Single>), default(System.Nullable<System.Single>), default(System.Nullable<System.Single>));						
			}
			));
			Reason.Id = "Reason";
			Reason.Lines = 2;
			Reason.Placeholder = "Another reason?";
			Reason.KeyboardActionType = Zebble.KeyboardActionType.Done;
			System.ZebbleExtensions.Set<Zebble.TextInput>(Reason, new System.Action<Zebble.TextInput>((Zebble.TextInput x) =>
			{
				Zebble.Stylesheet style = x.Style;
				System.Nullable<System.Single> __top1 = new System.Nullable<System.Single>((float)-10);
				System.Nullable<System.Single> __bottom2 = new System.Nullable<System.Single>((float)20);
				System.Nullable<System.Single> __left1 = new System.Nullable<System.Single>(0f);
				System.Nullable<System.Single> __right2 = new System.Nullable<System.Single>((float)20);
				Zebble.StylesheetPropertyExtensions.Margin(style, default(System.Nullable<System.Single>), default(System.Nullable<System.Single>), default(System.Nullable<System.Single>), __top1, __bottom2, __left1, __right2);
			}
			));
			var __center1 = new Zebble.Center();
			var __primaryButton1 = new PrimaryButton(null)
			{
				Text = "Submit"
			}.On(h_ => ((Zebble.View)h_).Tapped, OnSubmit);
			await ((Zebble.View)OptionsListScrollView).Add<Zebble.OptionsList<string>>(ReportTypeOptionsList, false);
			await ((Zebble.View)__center1).Add<PrimaryButton>(__primaryButton1, false);
			await ((Zebble.View)Content).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{OptionsListScrollView
			, Reason});
			await ((Zebble.View)BottomButtons).Add<Zebble.Center>(__center1, false);
		}
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			Title.Set("Report reason?");
			// Binding makes the scroll view's height follow the list's height as it changes, so
			// the horizontally scrolling list is not clipped.
			OptionsListScrollView.Height.BindTo(ReportTypeOptionsList.Height);
			OptionsListScrollView.Css.Margin(bottom: 15);
		}

		/// <summary>
		/// The anonymous object's property names must match the names OnSubmit passes to Nav.Param.
		/// The pop-up's bool result is discarded. For a "Video" type, the video report runs once
		/// the pop-up closes, whether the user submitted or not.
		/// </summary>
		public static async Task Launch(Word word, string type, string contentId)
		{
			await Nav.ShowPopUp<ReportContent, bool>(new { Word = word, Type = type, ContentId = contentId });

			if (type == "Video")
			{
				ClientVerifiedVideoProvider.Current.Report(word.PrimarySenseId);
			}
		}

		public override async Task OnRendered()
		{
			await base.OnRendered();
			// The five fixed reasons are assigned only once the modal has rendered.
			ReportTypeOptionsList.Source = GetSource();
		}

		static IEnumerable<string> GetSource()
		{
			yield return "Irrelevant";
			yield return "Inaccurate or not ideal";
			yield return "Misleading or confusing";
			yield return "Rude or violent";
			yield return "Other";
		}

		async Task OnSubmit()
		{
			var type = Nav.Param<string>("Type");
			var contentId = Nav.Param<string>("ContentId");
			var word = Nav.Param<Word>("Word");

			if (!ReportTypeOptionsList.SelectedItems.Any())
			{
				await Alert.Show("Please select at least one reason.");
				return;
			}

			// "Other" on its own says nothing, so free text is required with it. Text in the box
			// is still sent when "Other" is not selected.
			if (ReportTypeOptionsList.SelectedItems.Contains("Other") && Reason.Text.IsEmpty())
			{
				await Alert.Show("Please Enter a reason in the reason box or unselect the Other reason from the selected reasons");
				return;
			}

			// The reason text is appended as one more item after the selected reasons, then all
			// are joined with commas. For example, selecting "Irrelevant" and "Other" with the
			// text "bad audio" gives "Irrelevant,Other,bad audio".
			await new ReportContentQueueMessage(type, contentId, word)
			{
				Reasons = ReportTypeOptionsList.SelectedItems
				.Concat(Reason.Text)
				.Trim()
				.ToString(",")
			}.Send();
			Alert.Toast("Thank you for caring.").RunInParallel();
			// Passes true as the pop-up result, but Launch does not use it.
			await Nav.HidePopUp(true);
		}
	}
}
