/*
 * Sets a dark cover background when a Guide sits inside a Page whose pseudo state holds the word
 * dark. Matches finds the Guide and then walks up one parent at a time.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:77", @"Page:dark Guide .cover")]
	[CssBody(@"background: #111;")]
	internal class PageDarkGuideCoverCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			// The walk starts at the Guide's parent, so the Guide itself is never tested for the
			// dark state. It returns false once it passes the top of the tree.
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
			view.Css.BackgroundColor = Color.Parse("#111");
			return Task.CompletedTask;
		}
	}
}
