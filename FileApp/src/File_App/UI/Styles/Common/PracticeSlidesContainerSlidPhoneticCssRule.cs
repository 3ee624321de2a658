/*
 * Colours text with the phonetic class inside a slide of the Practice page's SlidesContainer and
 * puts 10 of space under it. This happens once the Slid, SlidesContainer and Practice ancestors
 * are found in that nesting order.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .phonetic")]
	[CssBody("color: #52becc; margin-bottom: 10px;")]
	internal class PracticeSlidesContainerSlidPhoneticCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The search order mirrors the selector read right to left. Each call starts from the
			// ancestor just found, so the three must nest as Practice, then SlidesContainer, then
			// Slid.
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
			view.Css.Margin.Bottom = 10;
			view.Css.TextColor = (Color)"#52becc";
			return Task.CompletedTask;
		}
	}
}
