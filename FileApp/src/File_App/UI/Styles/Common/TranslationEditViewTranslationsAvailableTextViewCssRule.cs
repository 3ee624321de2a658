/*
 * Gives each text view in the TranslationsAvailable area of a TranslationEditPopUp a chip look:
 * 30px tall and as wide as its content, 13px text, black on white, 5px rounded corners, padding 5
 * and margin 10. The active-state rule sets a different background and text colour for the chip.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:86", @"TranslationEditView #TranslationsAvailable TextView")]
	[CssBody(@"background-color: white; font-size: 13px; width: calc(""content""); color: black; margin: 10px; padding: 5px; height: 30px; border-radius: 5px;")]
	internal class TranslationEditViewTranslationsAvailableTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The search starts from the TranslationsAvailable id and then looks for a
			// TranslationEditPopUp above it.
			var parent = CssEngine.FindParentById(view, @"TranslationsAvailable");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.TranslationEditPopUp>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Apply expects a TextView; the cast throws InvalidCastException for any other view
			// type found under TranslationsAvailable.
			var view = (TextView)untypedView;
			view.Css.Height = (Length.LengthRequest)((float)30);
			// Content width lets each chip size itself to its own text, while the height stays
			// fixed at 30.
			view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Content;
			view.Css.Font.Size = (float)13;
			// Padding(5) and Margin(10) each set all four sides to a single value.
			view.Css.Padding(5);
			view.Css.Margin(10);
			view.Css.BackgroundColor = Colors.White;
			view.Css.TextColor = Colors.Black;
			// A single float sets all four corner radii to 5.
			view.Css.BorderRadius = (float)5;
			return Task.CompletedTask;
		}
	}
}
