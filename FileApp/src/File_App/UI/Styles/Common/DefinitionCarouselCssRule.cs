/*
 * Sets the slide width and the alignment of a carousel shown inside a Definition page; only the
 * Definition ancestor is checked.
 */
using System.Threading.Tasks;
using UI.Pages;
using UI.Shared;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @"Definition Carousel")]
	[CssBody(@"SlideWidth: calc(""View.Root.ActualWidth.LimitMax(800) * 0.90f""); CenterAligned: false;")]
	internal class DefinitionCarouselCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast requires the view to be a Zebble Carousel.
			var view = (Zebble.Plugin.Carousel)untypedView;
			// The width is the root width capped at 800, then multiplied by 0.9. A 1024 wide root
			// gives 720 and a 400 wide root gives 360. The root width is read once, when the rule
			// is applied.
			view.SlideWidth = View.Root.ActualWidth.LimitMax(800) * 0.90f;
			view.CenterAligned = false;
			return Task.CompletedTask;
		}
	}
}
