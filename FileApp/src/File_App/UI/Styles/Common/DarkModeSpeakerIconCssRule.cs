/*
 * Gives SpeakerIcon views a #303C3E background when an ancestor carries the dark-mode class.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode SpeakerIcon")]
	[CssBody(@"background: #303C3E;")]
	internal class DarkModeSpeakerIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws if Apply gets a view that is not a SpeakerIcon.
			var view = (SpeakerIcon)untypedView;
			view.Css.BackgroundColor = "#303C3E";
			return Task.CompletedTask;
		}
	}
}
