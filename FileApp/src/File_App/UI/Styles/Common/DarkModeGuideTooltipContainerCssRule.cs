/*
 * Sets the tooltip container background for views under a Guide that sits inside a dark-mode
 * element. As in the other dark-mode Guide rules, the match depends on two ancestors and Apply
 * writes one background colour.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:49", @".dark-mode Guide #TooltipContainer")]
	[CssBody(@"background: #2C2C2C;")]
	internal class DarkModeGuideTooltipContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Guide>(view);
			if (parent is null) return false;
			parent = CssEngine.FindParentByCssClass(parent, @"dark-mode");
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = Color.Parse("#2C2C2C");
			return Task.CompletedTask;
		}
	}
}
