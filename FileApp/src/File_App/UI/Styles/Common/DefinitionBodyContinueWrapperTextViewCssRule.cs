/*
 * Styles the text view of the continue button on a Definition page: bold 15px text centred on a
 * coloured tab with rounded top corners and a soft shadow. Matches climbs three ancestors in
 * order, ContinueWrapper, then Body, then Definition, and returns false at the first missing link.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:84", @"Definition #Body #ContinueWrapper TextView")]
	[CssBody(@"font-size: 15px; font-weight: bold; padding: 16px; background: #32BDD2; color: white; width: calc(""Container""); height: 52px; text-align: center; border-top-left-radius: 16px; border-top-right-radius: 16px; box-shadow: 0 0 13px -8px #333333;")]
	internal class DefinitionBodyContinueWrapperTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			var parent = CssEngine.FindParentById(view, @"ContinueWrapper");
			if (parent is null) return false;
			parent = CssEngine.FindParentById(parent, @"Body");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply expects a TextView; the cast throws InvalidCastException for any other view
			// type.
			var view = (TextView)untypedView;
			view.Css.Height = (Length.LengthRequest)((float)52);
			// Container width fills the parent's width, while the height stays fixed at 52.
			view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
			view.Css.Font.Size = (float)15;
			view.Css.Font.Bold = true;
			// Padding(16) sets 16 on all four sides, matching padding: 16px in the CssBody.
			view.Css.Padding(16);
			view.Css.BackgroundColor = Color.Parse("#32BDD2");
			view.Css.TextColor = Colors.White;
			view.Css.TextAlignment = Alignment.Center;
			// Only the two top corners are rounded, and the bottom corners keep their current
			// radius.
			view.Css.BorderRadius.TopLeft = (float)16;
			view.Css.BorderRadius.TopRight = (float)16;
			// The four numbers follow the box-shadow order in the CssBody, 0 0 13px -8px, with the
			// colour passed last.
			view.BoxShadow(0, 0, 13, -8, Color.Parse("#333333"));
			return Task.CompletedTask;
		}
	}
}
