/*
 * Adds a 5 pixel top margin to views inside a Definition page. Matching depends on the Definition
 * ancestor alone, the Scroller id in the selector is not checked, and only the top margin changes.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:86", @"Definition #Scroller")]
	[CssBody(@"margin-top: 5px;")]
	internal class DefinitionScrollerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Top = (Length.LengthRequest)((float)5);
			return Task.CompletedTask;
		}
	}
}
