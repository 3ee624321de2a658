/*
 * Uses the silent speaker icon for the Speaker view with the silent class when its Guide has a
 * Page ancestor in the dark pseudo state.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:77", @"Page:dark Guide #Speaker.silent")]
	[CssBody(@"background-image: url(""images/icons/brand/speaker-silent.png"");")]
	internal class PageDarkGuideSpeakerSilentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view's own id and class are checked before any tree walk, so most views are
			// rejected at once.
			if (view.Id != @"Speaker") return false;
			if (!HasClass(view, @"silent")) return false;
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = parent.parent;
			while (true)
			{
				if (parent is null) return false;
				// The walk runs from the Guide's parent up to the root and returns false if no
				// Page in the dark state is found.
				if (parent is Page && parent.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
				parent = parent.parent;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "images/icons/brand/speaker-silent.png";
			return Task.CompletedTask;
		}
	}
}
