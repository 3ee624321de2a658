/*
 * Gives the remember variant of a choice TextView in a Practice slide's row-decision row a 15 left
 * margin and the #00d49c background. This happens after Matches confirms the view is a TextView
 * with both the choice and remember classes and finds row-decision, Slid, SlidesContainer and
 * Practice above it.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision TextView.choice.remember")]
	[CssBody("margin-left: 15px; background-color: #00d49c;")]
	internal class PracticeSlidesContainerSlidRowDecisionTextViewChoiceRememberCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The short-circuit || returns false on the first failed test, so the ancestor
			// searches run only for TextViews that carry both classes.
			if (!(view is TextView) || !HasClass(view, "choice") || !HasClass(view, "remember")) return false;
			view = CssEngine.FindParentByCssClass(view, "row-decision");
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "Slid");
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Margin.Left = 15;
			view.Css.BackgroundColor = (Color)"#00d49c";
			return Task.CompletedTask;
		}
	}
}
