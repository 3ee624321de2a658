/*
 * Sets a #2c2c2c background on ListItemCard views that have a dark-mode ancestor.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ListItemCard")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeListItemCardCssRule : CssRule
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
			// The cast to ListItemCard throws for any other view type, since Matches never checks
			// the type.
			var view = (ListItemCard)untypedView;
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}
}
