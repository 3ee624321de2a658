/*
 * Styles the unsure variant of a choice TextView in a Practice slide's row-decision row with the
 * #F1B73C background and 10 of horizontal margin. Like the lookup and remember rules, it checks
 * the type and both classes on the view before climbing the four ancestors.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision TextView.choice.unsure")]
	[CssBody("background: #F1B73C; margin: 0 10px;")]
	internal class PracticeSlidesContainerSlidRowDecisionTextViewChoiceUnsureCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!(view is TextView) || !HasClass(view, "choice") || !HasClass(view, "unsure")) return false;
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
			// The CssBody shorthand margin: 0 10px is passed as 10 and 0 in the second and third
			// slots, the same layout the choice rule uses for its padding; the other five slots
			// are null.
			view.Css.Margin(null, 10, 0, null, null, null, null);
			view.Css.BackgroundColor = (Color)"#F1B73C";
			return Task.CompletedTask;
		}
	}
}
