/*
 * Turns text white for views under a Guide that has a dark-mode element above it. Matches checks
 * two ancestors in order, Guide first and then the dark-mode class, and returns false at the first
 * one that is missing.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:73", @".dark-mode Guide #GuideText")]
	[CssBody(@"color: #FFFFFF;")]
	internal class DarkModeGuideGuideTextCssRule : CssRule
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
			view.Css.TextColor = Color.Parse("#FFFFFF");
			return Task.CompletedTask;
		}
	}
}
