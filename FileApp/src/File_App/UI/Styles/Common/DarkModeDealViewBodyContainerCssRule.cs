/*
 * Overrides the DealView #Container background to #2c2c2c when a dark-mode ancestor sits above the
 * DealView. It shares its Body and DealView checks with the light container rule and adds the
 * dark-mode lookup after them.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode DealView #Body #Container")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeDealViewBodyContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}
}
