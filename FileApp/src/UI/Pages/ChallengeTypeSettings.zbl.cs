/*
 * Lets the user switch challenge types on or off and saves the choice to the current user. The
 * markup builds four toggle rows under two headers. Initialization fills each row's label from its
 * enum description and calls Refresh now, on page revisits and on Session.RefreshedUI. Refresh
 * sets each toggle from User.Wants. Save writes the enabled types back, records one analytics
 * event per row and navigates back.
 */
namespace UI.Pages
{
	using System;
	using System.Linq;
	using System.Threading.Tasks;
	using Domain;
	using Olive;
	using Zebble;

	partial class ChallengeTypeSettings
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			Title = "Challenges";
			ChallengeTypes.Id = "ChallengeTypes";
			var __header1=new Header(){Translate = true, Text = "Challenge Types"};
			var __togglerow1=new ToggleRow(){Target = ChallengeType.MultipleChoice, Icon = "icon-check"}.Set(x=>x.Style.Margin.Bottom = 10);
			var __togglerow2=new ToggleRow(){Target = ChallengeType.GivenBlankExampleConfirm, Icon = "icon-clipboard"}.Set(x=>x.Style.Margin.Bottom = 10);
			var __togglerow3=new ToggleRow(){Target = ChallengeType.Spelling, Icon = "icon-aa"}.Set(x=>x.Style.Margin.Bottom = 10);
			var __header2=new Header(){Translate = true, Text = "Practise"};
			var __togglerow4=new ToggleRow(){Target = ChallengeType.Conversation, Icon = "icon-msg"}.Set(x=>x.Style.Margin.Bottom = 10);
			var __center1=new Zebble.Center();
			SaveButton.Id = "SaveButton";
			SaveButton.Text="Save";
			SaveButton.On(x=>x.Tapped,Save);
			await ChallengeTypes.AddRange(new View[] { __header1, __togglerow1, __togglerow2, __togglerow3, __header2, __togglerow4 });
			await __center1.Add(SaveButton);
			await Body.AddRange(new View[] { ChallengeTypes, __center1 });
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			SaveButton.Translate();
			
			Session.RefreshedUI.Handle(Refresh);
			
			// Labels come from each ChallengeType's description, not from text set in the markup.
			ChallengeTypes.CurrentChildren.OfType<ToggleRow>().Do(toggle => toggle.Text = FastEnum<ChallengeType>.Description(toggle.Target));
			
			await NowAndOnPageRevisiting(Refresh);
		}
		
		public async Task Refresh()
		{
			// Refresh is also triggered by the session event, so a page that is being disposed is
			// left untouched.
			if (IsDisposing) return;
			
			ChallengeTypes.CurrentChildren.OfType<ToggleRow>().Do(x => x.Selected = User.Wants((ChallengeType)x.Target));
		}
		
		async Task Save()
		{
			var items = ChallengeTypes.CurrentChildren.OfType<ToggleRow>();
			// Only the switched-off types are gathered. Enum values without a row are never in
			// this list, so they stay enabled after the Except below.
			var deselected = items.Where(x => !x.Selected).Select(x => x.Target).Cast<ChallengeType>().ToArray();

			((UserInfo)UserSession.Current).ChallengeTypes = FastEnum<ChallengeType>.All.Except(deselected).ToString(",");

			// One event is recorded per row, including rows left unchanged, with "on" or "off"
			// taken from the row's final state.
			items.Do(item => Analytics.Record(SettingsScope, "ChangeType "+(item.Selected ? "on" : "off"), new
			{
			 Name = item.Target.ToString()
			}));
			
			await Nav.Back();
		}
	}
}
