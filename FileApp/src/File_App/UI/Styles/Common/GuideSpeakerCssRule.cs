/*
 * Gives the speaker strip on a Guide page its default look: container width, a 34px height, a 1px
 * top border and the gray speaker icon. The dark-mode rules for the same strip change only the
 * border colour and the icon.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:71", @"Guide #Speaker")]
	[CssBody(@"background-image: url(images/icons/gray/speaker.png); width: calc(""Container""); height: 34px; border-top: 1px solid #EFF2F8;")]
	internal class GuideSpeakerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the Guide ancestor is required, so matching is not limited to the Speaker id.
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = (Length.LengthRequest)((float)34);
			view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
			// A new Border replaces the whole border, with only Top and Color set.
			view.Css.Border = new Border
			{
				Top = 1,
				Color = Color.Parse("#EFF2F8")
			};
			view.Css.BackgroundImagePath = "images/icons/gray/speaker.png";
			return Task.CompletedTask;
		}
	}
}
