/*
 * Gives a dark background to views under a Guide page when a dark-mode element encloses that
 * Guide. Matches looks only at ancestors, not at the view's own class, and Apply then sets a
 * single background colour.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:77", @".dark-mode Guide .cover")]
	[CssBody(@"background: #111;")]
	internal class DarkModeGuideCoverCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Guide is found first, and the dark-mode class is searched from the Guide upward.
			// The order matters: a dark-mode class between the Guide and the view does not count.
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = CssEngine.FindParentByCssClass(parent, @"dark-mode");
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = Color.Parse("#111");
			return Task.CompletedTask;
		}
	}
}
