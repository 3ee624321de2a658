/*
 * Styles section headers on a Definition page with 19px text, a dark text colour, 15 pixels of
 * margin above and 10 below. Only a Definition ancestor is needed to match; the section-header
 * class is not tested in Matches.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:84", @"Definition .section-header")]
	[CssBody(@"margin-top: 15px; margin-bottom: 10px; color: #191919; font-size: 19px;")]
	internal class DefinitionSectionHeaderCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = (float)19;
			// The top and bottom margins are set separately, so the left and right margins keep
			// their values.
			view.Css.Margin.Top = (Length.LengthRequest)((float)15);
			view.Css.Margin.Bottom = (Length.LengthRequest)((float)10);
			view.Css.TextColor = Color.Parse("#191919");
			return Task.CompletedTask;
		}
	}
}
