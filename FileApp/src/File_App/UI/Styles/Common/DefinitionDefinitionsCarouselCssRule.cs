/*
 * Adds a 10 pixel bottom margin to views inside a Definition page. The only test in Matches is
 * that a Definition ancestor exists, so the DefinitionsCarousel id is not checked.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:86", @"Definition #DefinitionsCarousel")]
	[CssBody(@"margin-bottom: 10px;")]
	internal class DefinitionDefinitionsCarouselCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Only the bottom margin is written, so the other sides keep their current values.
			view.Css.Margin.Bottom = (Length.LengthRequest)((float)10);
			return Task.CompletedTask;
		}
	}
}
