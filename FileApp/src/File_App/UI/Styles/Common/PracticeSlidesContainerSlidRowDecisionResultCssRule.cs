/*
 * Styles the result element in a row-decision row of a Practice slide as hidden, absolutely placed
 * text. It gets a 60 height, a 15 font, the #00d49c colour and zero opacity, once the four-level
 * ancestor chain from row-decision up to the Practice page is found.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-decision .result")]
	[CssBody("font-size: 15px; color: #00d49c; height: 60px; opacity: 0; position: absolute;")]
	internal class PracticeSlidesContainerSlidRowDecisionResultCssRule : CssRule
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
	
		public override Task Apply(View view)
		{
			view.Css.Height = 60;
			view.Css.Font.Size = 15;
			view.Css.TextColor = (Color)"#00d49c";
			// Zero opacity together with absolute positioning lets the result sit over the row
			// without taking space, and it stays invisible until its opacity is changed elsewhere.
			view.Css.Opacity = 0;
			view.Css.Absolute = true;
			return Task.CompletedTask;
		}
	}
}
