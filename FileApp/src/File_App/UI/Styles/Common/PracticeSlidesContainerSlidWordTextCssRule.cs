/*
 * Formats word text inside a Practice slide with a 52 height, a 28 font, the #121212 colour and
 * centred text, once the Slid, SlidesContainer and Practice ancestors are found.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .word-text")]
	[CssBody("font-size: 28pt; color: #121212; text-align: center; vertical-align: middle; height: 52px;")]
	internal class PracticeSlidesContainerSlidWordTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "Slid");
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View view)
		{
			// The 52 height fixes the box for the 28 font, and the smaller rule sets the font to
			// 25 for views that also carry the smaller class.
			view.Css.Height = 52;
			view.Css.Font.Size = 28;
			view.Css.TextColor = (Color)"#121212";
			view.Css.TextAlignment = Alignment.Centre;
			view.Css.TextAlignment = Alignment.Centre;
			return Task.CompletedTask;
		}
	}
}
