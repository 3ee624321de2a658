/*
 * Gives the Guide speaker strip its dark look, a grey top border and the brand icon, when a Page
 * above the Guide carries the dark pseudo state.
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
	[CssSelector(@"", @"Page:dark Guide #Speaker")]
	[CssBody(@"background-image: url(images/icons/brand/speaker.png); border-top: 1px solid #717171;")]
	internal class PageDarkGuideSpeakerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = parent.parent;
			while (true)
			{
				if (parent is null) return false;
				// The first Page ancestor with the dark state ends the loop; if the root is passed
				// without one, Matches returns false.
				if (parent is Page && parent.PseudoCssState.ContainsWholeWord(@"dark", true)) break;
				parent = parent.parent;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			// The whole border object is replaced with one that sets only the top width and the
			// colour.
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
