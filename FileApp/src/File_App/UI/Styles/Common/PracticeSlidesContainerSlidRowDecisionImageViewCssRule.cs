/*
 * Sizes and centres an ImageView in a row-decision row of a slide on the Practice page. Matches
 * adds one step ahead of the usual chain. It first finds the row-decision ancestor, then Slid
 * above it, then SlidesContainer above that, and finally the Practice page.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision ImageView")]
	[CssBody("height: 34px; width: 100%; margin-bottom: 5px; background-position: center;")]
	internal class PracticeSlidesContainerSlidRowDecisionImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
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
			// Apply expects an ImageView, and any other view type makes this cast throw
			// InvalidCastException.
			var view = (ImageView)untypedView;
			view.Css.Height = 34;
			view.Css.Width = 100.Percent();
			view.Css.Margin.Bottom = 5;
			// Maps background-position: center onto the image alignment, so the picture sits in
			// the middle of the full-width, 34-high box.
			view.Css.BackgroundImageAlignment = Alignment.Centre;
			return Task.CompletedTask;
		}
	}
}
