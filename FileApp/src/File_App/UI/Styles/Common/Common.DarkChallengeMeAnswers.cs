/*
 * Gives quiz answer surfaces a #2c2c2c background under dark mode: MultichoiceGameAnswerModule
 * views, and the #AnswerContainer inside a ChallengeMePopup's modal wrapper.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode MultichoiceGameAnswerModule")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeMultichoiceGameAnswerModuleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the dark-mode ancestor is tested here; the MultichoiceGameAnswerModule type is
			// not checked in Matches.
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws InvalidCastException if Apply receives a view of any other type, so
			// it must be called only with MultichoiceGameAnswerModule views.
			var view = (global::UI.Modules.MultichoiceGameAnswerModule)untypedView;
			view.Css.BackgroundColor = "#2c2c2c";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ChallengeMePopup #ModalPanelWrapper #AnswerContainer")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeChallengeMePopupModalPanelWrapperAnswerContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Lookups run from the innermost selector part outward: ModalPanelWrapper, then a
			// ChallengeMePopup above it, then dark-mode above that.
			view = CssEngine.FindParentById(view, "ModalPanelWrapper");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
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
