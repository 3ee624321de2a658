/*
 * Styles the title in a Definition page's title stack with 24px text, a text colour, no padding
 * and a fixed 35px height.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:80", @"Definition .title-stack #Title")]
	[CssBody(@"font-size: 24px; color: #3A1251; padding: 0; height: 35px;")]
	internal class DefinitionTitleStackTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// As in the subtitle rule, this needs a title-stack ancestor that is itself under a
			// Definition; the view's Title id is not checked here.
			var parent = CssEngine.FindParentByCssClass(view, @"title-stack");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = (Length.LengthRequest)((float)35);
			view.Css.Font.Size = (float)24;
			// Padding(0) clears all four sides.
			view.Css.Padding(0);
			view.Css.TextColor = Color.Parse("#3A1251");
			return Task.CompletedTask;
		}
	}
}
