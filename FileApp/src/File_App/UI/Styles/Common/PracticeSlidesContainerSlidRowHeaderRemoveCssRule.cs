/*
 * Narrows the remove element in a row-header row of a Practice slide to a width of 50 with
 * right-aligned text. Matches starts from a row-header ancestor, then needs Slid, SlidesContainer
 * and the Practice page above it in turn.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-header .remove")]
	[CssBody("width: 50px; text-align: right;")]
	internal class PracticeSlidesContainerSlidRowHeaderRemoveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "row-header");
			if (view == null) return false;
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
			// There is no cast here, so Apply works on any View type that reaches it.
			view.Css.Width = 50;
			view.Css.TextAlignment = Alignment.Right;
			return Task.CompletedTask;
		}
	}
}
