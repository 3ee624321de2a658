/*
 * Styles the DecisionTitle inside a slide of the Practice page's SlidesContainer. Matches climbs
 * the tree in three steps, from nearest to farthest: an ancestor with the Slid class, then the
 * SlidesContainer above it, then the Practice page above that. Apply then sets the font size, the
 * bottom padding and the colour.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid #DecisionTitle")]
	[CssBody("color: #A8A8A8; font-size: 18px; padding-bottom: 10px;")]
	internal class PracticeSlidesContainerSlidDecisionTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Returns false at the first missing link, so a Slid view that sits outside
			// SlidesContainer never matches.
			view = CssEngine.FindParentByCssClass(view, "Slid");
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18;
			view.Css.Padding.Bottom = 10;
			view.Css.TextColor = (Color)"#A8A8A8";
			return Task.CompletedTask;
		}
	}
}
