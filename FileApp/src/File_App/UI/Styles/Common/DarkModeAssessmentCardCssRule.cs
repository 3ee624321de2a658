/*
 * Gives AssessmentCard views under a dark-mode ancestor #2c2c2c text and a #585858 border color.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode AssessmentCard")]
	[CssBody(@"color: #2c2c2c; border-color: #585858;")]
	internal class DarkModeAssessmentCardCssRule : CssRule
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
			// The cast throws for a view of any other type, because Matches checks only the
			// dark-mode ancestor.
			var view = (global::UI.Modules.AssessmentCard)untypedView;
			view.Css.TextColor = "#2c2c2c";
			view.Css.Border.Color = "#585858";
			return Task.CompletedTask;
		}
	}
}
