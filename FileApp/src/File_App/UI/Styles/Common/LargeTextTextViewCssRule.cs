/*
 * Sets font size 16 on TextView views that have a large-text ancestor.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".large-text TextView")]
	[CssBody(@"font-size: 16px;")]
	internal class LargeTextTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "large-text");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws for non-TextView views, while Matches itself accepts any view under
			// large-text.
			var view = (TextView)untypedView;
			view.Css.Font.Size = 16;
			return Task.CompletedTask;
		}
	}
}
