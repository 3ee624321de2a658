/*
 * Sets #E1E1E1 text on the #GoalDesc and #ChangeGoal views of a dark-mode GoalPopup. The two rules
 * share identical Matches logic, Body then GoalPopup then dark-mode, and differ only in the
 * selector they are registered under.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GoalPopup #Body #GoalDesc")]
	[CssBody(@"color: #E1E1E1;")]
	internal class DarkModeGoalPopupBodyGoalDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Order matters: GoalPopup is searched from the Body found here, so a Body outside any
			// GoalPopup fails at the next step.
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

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
			view.Css.TextColor = "#E1E1E1";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GoalPopup #Body #ChangeGoal")]
	[CssBody(@"color: #E1E1E1;")]
	internal class DarkModeGoalPopupBodyChangeGoalCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same chain as the GoalDesc rule; keep the two in step if the popup hierarchy
			// changes.
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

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
			view.Css.TextColor = "#E1E1E1";
			return Task.CompletedTask;
		}
	}
}
