/*
 * Adds the lookup variant's look to a choice TextView in a Practice slide's row-decision row: a 15
 * right margin and the #ff005c background. Matches needs the TextView type and both the choice and
 * lookup classes on the view itself before it walks up the usual four ancestors.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision TextView.choice.lookup")]
	[CssBody("margin-right: 15px; background-color: #ff005c;")]
	internal class PracticeSlidesContainerSlidRowDecisionTextViewChoiceLookupCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// A view with the choice and lookup classes also passes the plain choice rule's
			// Matches, which supplies the 60 height, radius and white text; this rule adds only
			// the margin and colour.
			if (!(view is TextView) || !HasClass(view, "choice") || !HasClass(view, "lookup")) return false;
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
			view.Css.Margin.Right = 15;
			view.Css.BackgroundColor = (Color)"#ff005c";
			return Task.CompletedTask;
		}
	}
}
