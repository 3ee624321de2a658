/*
 * Gives the row-decision row inside a slide of the Practice page's SlidesContainer a fixed height
 * of 67, which is all Apply sets.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision")]
	[CssBody("height: 67px;")]
	internal class PracticeSlidesContainerSlidRowDecisionCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// A view matches only when it sits under a Slid, which sits under SlidesContainer,
			// which sits under a Practice page; the first null returns false.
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
			// The 60-high choice TextViews that the choice rule styles inside this row fit within
			// 67, leaving 7 to spare.
			view.Css.Height = 67;
			return Task.CompletedTask;
		}
	}
}
