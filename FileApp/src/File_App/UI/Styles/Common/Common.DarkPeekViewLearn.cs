/*
 * Dark-mode styling for the PeekViewLearn modal: the panel gets a #121212 background, the close
 * button swaps to a white icon image, and carousel slides get a #2c2c2c background with #989898
 * example text. Every Matches walks outward through the selector's ancestor parts and returns
 * false at the first lookup that finds nothing, so the deeper the selector, the longer the chain.
 * Each Apply changes a single Css property.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PeekViewLearn #ModalPanelWrapper #Panel")]
	[CssBody(@"background: #121212;")]
	internal class DarkModePeekViewLearnModalPanelWrapperPanelCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the wrapper, PeekViewLearn and dark-mode ancestors are checked, in that order;
			// a missing level at any step ends the match.
			view = CssEngine.FindParentById(view, "ModalPanelWrapper");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PeekViewLearn #ModalPanelWrapper #Panel #TopButtons #Close")]
	[CssBody(@"background-image: url(Images/Icons/Nav/close-white.png);")]
	internal class DarkModePeekViewLearnModalPanelWrapperPanelTopButtonsCloseCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Five lookups mirror the selector right to left: TopButtons, Panel,
			// ModalPanelWrapper, PeekViewLearn, dark-mode. Each search starts from the view found
			// by the previous one, so these must nest in exactly this order.
			view = CssEngine.FindParentById(view, "TopButtons");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "Panel");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "ModalPanelWrapper");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Replaces the background image path rather than a color; the path is relative, as
			// written in the CssBody.
			view.Css.BackgroundImagePath = "Images/Icons/Nav/close-white.png";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PeekViewLearn #ModalPanelWrapper #Panel Carousel PeekViewLearn-SlideTemplate .Slide")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModePeekViewLearnModalPanelWrapperPanelCarouselPeekViewLearnSlideTemplateSlideCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// SlideTemplate is the type nested in PeekViewLearn, matched by type for the
			// PeekViewLearn-SlideTemplate part of the selector.
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view);
			if ((object)view == null)
				return false;

			// Carousel is the Zebble.Plugin type, not an id, so it is matched by type between the
			// slide template and #Panel.
			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "Panel");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "ModalPanelWrapper");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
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

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PeekViewLearn #ModalPanelWrapper #Panel Carousel PeekViewLearn-SlideTemplate .example")]
	[CssBody(@"color: #989898;")]
	internal class DarkModePeekViewLearnModalPanelWrapperPanelCarouselPeekViewLearnSlideTemplateExampleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same six-step chain as the Slide rule above; the two differ only in the final class
			// and the property they set.
			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "Panel");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentById(view, "ModalPanelWrapper");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#989898";
			return Task.CompletedTask;
		}
	}
}
