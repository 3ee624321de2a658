/*
 * Removes the padding of the Body inside the BodyScroller of a Definition page. Matches checks for
 * the BodyScroller id first and then looks for the Definition above it; the view's own id is not
 * tested.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:84", @"Definition #BodyScroller #Body")]
	[CssBody(@"padding: 0;")]
	internal class DefinitionBodyScrollerBodyCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentById(view, @"BodyScroller");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Padding(0) clears all four sides at once.
			view.Css.Padding(0);
			return Task.CompletedTask;
		}
	}
}
