/*
 * Gives the speaker strip under a dark-mode Guide a top border and an icon image. Matches tests
 * only the Guide ancestor and the dark-mode ancestor, and Apply writes the border and then the
 * image path.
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
	[CssSelector(@"", @".dark-mode Guide #Speaker")]
	[CssBody(@"background-image: url(images/icons/brand/speaker.png); border-top: 1px solid #717171;")]
	internal class DarkModeGuideSpeakerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = CssEngine.FindParentByCssClass(parent, @"dark-mode");
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// A fresh Border with only Top and Color set replaces whatever border the view had
			// before.
			view.Css.Border = new Border
			{
				Top = 1,
				Color = Color.Parse("#717171")
			};
			view.Css.BackgroundImagePath = "images/icons/brand/speaker.png";
			return Task.CompletedTask;
		}
	}
}
