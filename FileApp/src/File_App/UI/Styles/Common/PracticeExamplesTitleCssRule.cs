/*
 * Gives the ExamplesTitle element of the Practice page an 18 font, a 20 top margin, centred text
 * and the #9DB2B6 text colour, once Matches finds a Practice page among the view's ancestors.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #ExamplesTitle")]
	[CssBody("margin-top: 20px; text-align: center; font-size: 18px; color: #9DB2B6;")]
	internal class PracticeExamplesTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Walks up from the view; a null result means no Practice page encloses it, so the
			// rule does not apply.
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18;
			view.Css.Margin.Top = 20;
			view.Css.TextAlignment = Alignment.Centre;
			view.Css.TextColor = (Color)"#9DB2B6";
			return Task.CompletedTask;
		}
	}
}
