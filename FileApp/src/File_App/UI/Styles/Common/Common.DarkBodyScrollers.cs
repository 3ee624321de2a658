/*
 * Restyles page scroll areas for dark mode: one rule paints the NavBarPage scroller wrapper
 * #121212 and the other paints the SelectLanguage body #2c2c2c. Each rule's Matches climbs through
 * ancestors, innermost selector part first, and returns false at the first lookup that yields
 * null; Apply only writes the background color.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode NavBarPage #BodyScrollerWrapper")]
	[CssBody(@"background: #121212;")]
	internal class DarkModeNavBarPageBodyScrollerWrapperCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The dark-mode search starts from the NavBarPage found here, not from the original
			// view, so the class must sit above that page.
			view = CssEngine.FindParentByType<NavBarPage>(view);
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
	[CssSelector(@"Styles\Common.css", ".dark-mode SelectLanguage #BodyScroller > #Body")]
	[CssBody(@"background-color: #2c2c2c;")]
	internal class DarkModeSelectLanguageBodyScrollerBodyCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The child combinator '>' is checked against the direct parent only, so any view
			// between #BodyScroller and #Body makes the match fail.
			view = view.parent;
			if ((object)view == null)
				return false;

			if (!(view.Id == "BodyScroller"))
				return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SelectLanguage>(view);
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
