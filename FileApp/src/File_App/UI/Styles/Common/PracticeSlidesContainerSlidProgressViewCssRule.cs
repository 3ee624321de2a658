/*
 * Formats the ProgressView inside a slide of the Practice page's SlidesContainer with a 12 font
 * and the same #52becc colour that the phonetic rule uses.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid #ProgressView")]
	[CssBody("color: #52becc; font-size: 12px;")]
	internal class PracticeSlidesContainerSlidProgressViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Uses the same three-step ancestor chain as the other slide rules: Slid first, then
			// SlidesContainer above it, then the Practice page above that. Any null ends the
			// match.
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
			view.Css.Font.Size = 12;
			view.Css.TextColor = (Color)"#52becc";
			return Task.CompletedTask;
		}
	}
}
