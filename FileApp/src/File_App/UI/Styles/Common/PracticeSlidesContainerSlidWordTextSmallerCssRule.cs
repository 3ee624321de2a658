/*
 * Shrinks word text that also carries the smaller class to a 25 font inside a Practice slide.
 * Matches first requires both word-text and smaller on the view itself, then climbs through Slid,
 * SlidesContainer and Practice.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .word-text.smaller")]
	[CssBody("font-size: 25pt;")]
	internal class PracticeSlidesContainerSlidWordTextSmallerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Such a view also passes the plain word-text rule's Matches, which sets its height,
			// colour and alignment; this rule changes only the font size.
			if (!HasClass(view, "word-text") || !HasClass(view, "smaller")) return false;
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
			view.Css.Font.Size = 25;
			return Task.CompletedTask;
		}
	}
}
