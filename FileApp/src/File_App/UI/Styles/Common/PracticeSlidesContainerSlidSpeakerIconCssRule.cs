/*
 * Turns a SpeakerIcon inside a Practice slide into a 60 by 60 circle, with 17 of padding around
 * the icon and 7 of space below it. A radius of 30, half the side, rounds it fully. Matches uses
 * the three-step chain of Slid, SlidesContainer and Practice.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid SpeakerIcon")]
	[CssBody("height: 60px; width: 60px; border-radius: 30px; padding: 17px; margin-bottom: 7px;")]
	internal class PracticeSlidesContainerSlidSpeakerIconCssRule : CssRule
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
	
		public override Task Apply(View untypedView)
		{
			var view = (SpeakerIcon)untypedView;
			view.Css.Height = 60;
			view.Css.Width = 60;
			// With 17 on every side of a 60 box, 60 - 2 × 17 = 26 remains for the icon's content.
			view.Css.Padding(17, (float?)null, (float?)null, (float?)null, (float?)null, (float?)null, (float?)null);
			view.Css.Margin.Bottom = 7;
			view.Css.Border.Radius = 30;
			return Task.CompletedTask;
		}
	}
}
