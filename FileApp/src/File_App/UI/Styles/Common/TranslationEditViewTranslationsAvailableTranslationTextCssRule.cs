/*
 * Removes the border and sets a white background on views inside the TranslationsAvailable area of
 * a TranslationEditPopUp, matching on those two ancestors alone.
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
	[CssSelector(@"", @"TranslationEditView #TranslationsAvailable #TranslationText")]
	[CssBody(@"border: 0; background-color: white;")]
	internal class TranslationEditViewTranslationsAvailableTranslationTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view must be inside TranslationsAvailable, which in turn must be inside a
			// TranslationEditPopUp.
			var parent = CssEngine.FindParentById(view, @"TranslationsAvailable");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.TranslationEditPopUp>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The conversion from 0 stands for border: 0 in the CssBody and replaces the view's
			// whole Border.
			view.Css.Border = (Border)0;
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
