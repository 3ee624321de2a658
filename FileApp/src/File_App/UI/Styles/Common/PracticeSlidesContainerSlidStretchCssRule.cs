/*
 * Makes a view under a Slid in the Practice page's SlidesContainer take its height from its
 * container. It does this through Length.AutoStartegy.Container, which is the value that the
 * calc("Container") body maps to.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .stretch")]
	[CssBody(@"height: calc(""Container"");")]
	internal class PracticeSlidesContainerSlidStretchCssRule : CssRule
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
			// Sets the height to the Container auto strategy rather than to a fixed number,
			// matching calc("Container") in the CssBody.
			view.Css.Height = Length.AutoStartegy.Container;
			return Task.CompletedTask;
		}
	}
}
