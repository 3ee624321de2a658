/*
 * Gives the GoalPopup #Body a #2c2c2c background in dark mode. Matches checks just for a GoalPopup
 * ancestor and then a dark-mode class above it; the Body id is not tested in Matches.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GoalPopup #Body")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeGoalPopupBodyCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}
}
