/*
 * Fixes the height of the navigation bar on a Definition page at 66 pixels, matching on the
 * Definition ancestor alone.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:77", @"Definition NavigationBar")]
	[CssBody(@"height: 66px;")]
	internal class DefinitionNavigationBarCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply casts to NavigationBar, so a matched view of another type throws
			// InvalidCastException. The height itself is set through the common Css object.
			var view = (NavigationBar)untypedView;
			view.Css.Height = (Length.LengthRequest)((float)66);
			return Task.CompletedTask;
		}
	}
}
