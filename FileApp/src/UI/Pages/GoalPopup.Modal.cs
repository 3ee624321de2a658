/*
 * Sets the goal popup's title and progress message from today's progress.
 */
namespace UI.Pages
{
	using System;
	using System.Threading.Tasks;
	using Domain;
	using Olive;
	using Zebble;

	partial class GoalPopup
	{
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			
			// Progress of 100 or more gives the success title.
			Title.Set(Domain.UserSession.DailySeconds.ProgressToday >= 100 ? "Well done✓" : "Keep going!");
			
			TitleText.Translate();
			// The percentage is capped at 100, so 130 counts as 100.
			DailyTarget.Translate().Text = "Achieved "+Domain.UserSession.DailySeconds.ProgressToday.LimitMax(100).ToString().Unless("100").WithSuffix("%")+" of your daily target.";
		}
	}
}
