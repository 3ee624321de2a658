/*
 * Darkens the GapMap's #Overall area to #1f1f1f and greys the #OverallTextView text to #989898
 * when a dark-mode ancestor is present. Both rules check ancestors only, each lookup starting from
 * the view the previous one returned.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GapMap #Overall")]
	[CssBody(@"background-color: #1f1f1f;")]
	internal class DarkModeGapMapOverallCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#1f1f1f";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GapMap #Overall #OverallTextView")]
	[CssBody(@"color: #989898;")]
	internal class DarkModeGapMapOverallOverallTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The text rule adds an #Overall lookup before GapMap, so a text view outside #Overall
			// is rejected even inside a dark GapMap.
			view = CssEngine.FindParentById(view, "Overall");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Sets TextColor rather than BackgroundColor, matching the CSS color property.
			view.Css.TextColor = "#989898";
			return Task.CompletedTask;
		}
	}
}
