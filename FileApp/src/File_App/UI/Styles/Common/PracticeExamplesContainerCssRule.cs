/*
 * Lays out the ExamplesContainer on the Practice page. Matches only checks that a Practice page
 * lies above the view. Apply gives it a fixed height of 100, a small top padding, side margins and
 * zero opacity.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #ExamplesContainer")]
	[CssBody("padding-top: 5px; height: 100px; margin: 15px; margin-top: 0; margin-bottom: 0; opacity: 0;")]
	internal class PracticeExamplesContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View view)
		{
			view.Css.Height = 100;
			view.Css.Padding.Top = 5;
			// Order matters here: the 15 shorthand comes first so that the explicit top and bottom
			// zeros after it win, leaving 15 only on the sides.
			view.Css.Margin(15, null, null, null, null, null, null);
			view.Css.Margin.Top = 0;
			view.Css.Margin.Bottom = 0;
			// Zero opacity keeps the container transparent while it still takes up its 100 of
			// height, until its opacity is changed elsewhere.
			view.Css.Opacity = 0;
			return Task.CompletedTask;
		}
	}
}
