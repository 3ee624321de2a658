/*
 * Shapes each choice TextView in a row-decision row of a Practice slide into a 60-high rounded box
 * with white, centred text. Unlike the rules that test only ancestors, Matches first checks the
 * view itself: it must be a TextView with the choice class. Only then does it climb through
 * row-decision, Slid, SlidesContainer and Practice in order.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision TextView.choice")]
	[CssBody("height: 60px; text-align: center; vertical-align: middle; padding: 0 10px; border-radius: 10px; color: white;")]
	internal class PracticeSlidesContainerSlidRowDecisionTextViewChoiceCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This self check is why the cast in Apply cannot fail, since only TextView instances
			// get past it.
			if (!(view is TextView) || !HasClass(view, "choice")) return false;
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
			view.Css.Height = 60;
			// The CssBody shorthand padding: 0 10px is passed here as 10 and 0 in the second and
			// third slots, with every other slot null.
			view.Css.Padding(null, 10, 0, null, null, null, null);
			view.Css.TextAlignment = Alignment.Centre;
			view.Css.TextAlignment = Alignment.Centre;
			view.Css.Border.Radius = 10;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
