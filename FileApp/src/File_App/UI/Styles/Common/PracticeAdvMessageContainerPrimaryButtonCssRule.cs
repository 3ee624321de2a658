/*
 * Styles a PrimaryButton inside the AdvMessageContainer element of the Practice page. Matches
 * accepts a view only when that container is found above it and a Practice page is found above the
 * container. Apply then sets the width, the top margin and the background colour.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #AdvMessageContainer PrimaryButton")]
	[CssBody("width: 60%; background: #ff005c; margin-top: 0;")]
	internal class PracticeAdvMessageContainerPrimaryButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Each lookup starts from the previous result, so the Practice page must lie above the
			// container and not merely above the button.
			view = CssEngine.FindParentById(view, "AdvMessageContainer");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View untypedView)
		{
			// Apply expects a PrimaryButton, and this cast throws InvalidCastException for any
			// other view type.
			var view = (PrimaryButton)untypedView;
			view.Css.Width = 60.Percent();
			view.Css.Margin.Top = 0;
			view.Css.BackgroundColor = (Color)"#ff005c";
			return Task.CompletedTask;
		}
	}
}
