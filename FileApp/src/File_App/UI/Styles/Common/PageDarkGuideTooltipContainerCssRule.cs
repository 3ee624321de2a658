/*
 * Sets the tooltip container background under a Guide when a Page above that Guide has the dark
 * pseudo state. It does the same job as the dark-mode class rule for the container, but tests the
 * Page's pseudo state instead.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:49", @"Page:dark Guide #TooltipContainer")]
	[CssBody(@"background: #2C2C2C;")]
	internal class PageDarkGuideTooltipContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Without a Guide ancestor the walk is skipped and the rule fails at once.
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = parent.parent;
			while (true)
			{
				if (parent is null) return false;
				if (parent is Page && parent.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
				parent = parent.parent;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = Color.Parse("#2C2C2C");
			return Task.CompletedTask;
		}
	}
}
