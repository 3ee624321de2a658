/*
 * Switches the Guide speaker icon to the gray silent image when the view is the Speaker with the
 * silent class under a Guide.
 */
using System.Threading.Tasks;
using UI.Pages;
using UI.Shared;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Basics.scss:71", @"Guide #Speaker.silent")]
	[CssBody(@"background-image: url(""images/icons/gray/speaker-silent.png"");")]
	internal class GuideSpeakerSilentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The id and class checks on the view itself run before the ancestor search. The id
			// comparison is exact and case-sensitive.
			if (view.Id != @"Speaker") return false;
			if (!HasClass(view, @"silent")) return false;
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "images/icons/gray/speaker-silent.png";
			return Task.CompletedTask;
		}
	}
}
