/*
 * Adds a 15 pixel top margin to views inside a Definition page. It matches on the Definition
 * ancestor only, and the other margin sides are left as they are.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:80", @"Definition .title-stack")]
	[CssBody(@"margin-top: 15px;")]
	internal class DefinitionTitleStackCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Top = (Length.LengthRequest)((float)15);
			return Task.CompletedTask;
		}
	}
}
