/*
 * Paints the progress bar inside GapMap word-range rows #505050 in dark mode. Matches climbs five
 * steps from the bar, through the Content id, the WordRange item type, the ListView, the GapMap
 * and then dark-mode, each search starting where the previous one stopped.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GapMap ListView GapMap-WordRange #Content #ProgressBar")]
	[CssBody(@"background-color: #505050;")]
	internal class DarkModeGapMapListViewGapMapWordRangeContentProgressBarCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Content");
			if ((object)view == null)
				return false;

			// WordRange is the type nested in GapMap, matched by type for the GapMap-WordRange
			// part of the selector.
			view = CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<Zebble.ListView>(view);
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
			view.Css.BackgroundColor = "#505050";
			return Task.CompletedTask;
		}
	}
}
