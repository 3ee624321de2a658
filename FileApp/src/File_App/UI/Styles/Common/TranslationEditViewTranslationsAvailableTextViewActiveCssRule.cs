/*
 * Highlights an active text view in the TranslationsAvailable area of a TranslationEditPopUp with
 * a coloured background and white text.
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
	[CssSelector("App.UI/Styles/Templates/Basics.scss:86", @"TranslationEditView #TranslationsAvailable TextView:active")]
	[CssBody(@"background-color: #3A1251; color: white;")]
	internal class TranslationEditViewTranslationsAvailableTextViewActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view's type and its active pseudo state are tested first, and only then are the
			// two ancestors looked up.
			if (!(view is TextView && view.PseudoCssState.ContainsWholeWord(@"active", true))) return false;
			var parent = CssEngine.FindParentById(view, @"TranslationsAvailable");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.TranslationEditPopUp>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// This cast always succeeds here, because Matches already required a TextView.
			var view = (TextView)untypedView;
			view.Css.BackgroundColor = Color.Parse("#3A1251");
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
