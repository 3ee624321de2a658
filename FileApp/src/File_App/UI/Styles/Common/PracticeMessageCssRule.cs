/*
 * Formats the Message element of the Practice page. Matches requires a Practice ancestor. Apply
 * then sets a 15 font, centred text, four-sided padding and absolute positioning.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #Message")]
	[CssBody("font-size: 15px; text-align: center; vertical-align: middle; padding: 0 10px 20px 10px; position: absolute;")]
	internal class PracticeMessageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 15;
			// The four CssBody padding values 0 10 20 10 fill the last four slots, in CSS order:
			// top 0, right 10, bottom 20 and left 10.
			view.Css.Padding(null, null, null, 0, 10, 20, 10);
			view.Css.TextAlignment = Alignment.Centre;
			view.Css.TextAlignment = Alignment.Centre;
			// Mirrors position: absolute from the CssBody, which places the view outside the
			// normal stacking of its siblings.
			view.Css.Absolute = true;
			return Task.CompletedTask;
		}
	}
}
