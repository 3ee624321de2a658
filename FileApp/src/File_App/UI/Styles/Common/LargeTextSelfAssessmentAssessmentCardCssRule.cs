/*
 * Raises AssessmentCard text to 22px when the card sits in a SelfAssessment page under a
 * large-text ancestor. Matches checks for SelfAssessment first, then looks for large-text above
 * it.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".large-text SelfAssessment AssessmentCard")]
	[CssBody(@"font-size: 22px;")]
	internal class LargeTextSelfAssessmentAssessmentCardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "large-text");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws for any view that is not an AssessmentCard.
			var view = (global::UI.Modules.AssessmentCard)untypedView;
			view.Css.Font.Size = 22;
			return Task.CompletedTask;
		}
	}
}
