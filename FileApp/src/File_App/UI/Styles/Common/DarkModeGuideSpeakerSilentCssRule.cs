/*
 * Swaps the speaker icon for its silent version on the Speaker view that has the silent class
 * inside a dark-mode Guide. The checks on the view's own id and class run first, so the ancestor
 * searches happen only for a likely match.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:77", @".dark-mode Guide #Speaker.silent")]
	[CssBody(@"background-image: url(""images/icons/brand/speaker-silent.png"");")]
	internal class DarkModeGuideSpeakerSilentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The string comparison is exact and case-sensitive, so a view with the id "speaker"
			// fails here.
			if (view.Id != @"Speaker") return false;
			if (!HasClass(view, @"silent")) return false;
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = CssEngine.FindParentByCssClass(parent, @"dark-mode");
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "images/icons/brand/speaker-silent.png";
			return Task.CompletedTask;
		}
	}
}
