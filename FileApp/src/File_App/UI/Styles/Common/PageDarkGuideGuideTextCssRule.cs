/*
 * Turns text white under a Guide when a Page above that Guide has the dark pseudo state, found by
 * a parent-by-parent walk.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:73", @"Page:dark Guide #GuideText")]
	[CssBody(@"color: #FFFFFF;")]
	internal class PageDarkGuideGuideTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = parent.parent;
			while (true)
			{
				if (parent is null) return false;
				// Both tests must hold on the same ancestor. A non-Page with the dark state, or a
				// Page without it, is skipped and the walk goes on upward.
				if (parent is Page && parent.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
				parent = parent.parent;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = Color.Parse("#FFFFFF");
			return Task.CompletedTask;
		}
	}
}
