/*
 * Darkens the SelfAssessment page's #BodyScrollerWrapper to #464646, a lighter grey than the
 * #121212 used for NavBarPage wrappers. Matches requires a SelfAssessment ancestor and a dark-mode
 * class above that page.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode SelfAssessment #BodyScrollerWrapper")]
	[CssBody(@"background: #464646;")]
	internal class DarkModeSelfAssessmentBodyScrollerWrapperCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#464646";
			return Task.CompletedTask;
		}
	}
}
