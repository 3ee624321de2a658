/*
 * Gives a view nested one level deeper, under a stretch ancestor, the same container-based height
 * as the stretch rule. Matches finds stretch first, then Slid above it, then SlidesContainer and
 * the Practice page.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .stretch .push")]
	[CssBody(@"height: calc(""Container"");")]
	internal class PracticeSlidesContainerSlidStretchPushCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Because each search begins at the stretch ancestor, the Slid must enclose the
			// stretch element rather than sit beside it.
			view = CssEngine.FindParentByCssClass(view, "stretch");
			if (view == null) return false;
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
			view.Css.Height = Length.AutoStartegy.Container;
			return Task.CompletedTask;
		}
	}
}
