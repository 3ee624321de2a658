/*
 * Formats a TextView in a row-header row of a Practice slide with a 15 font, left alignment, 10 of
 * padding and the #ACACAC colour. This happens after Matches finds the row-header, Slid,
 * SlidesContainer and Practice ancestors nested in that order.
 */
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Device;
	using Zebble.Services;

	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Practice #SlidesContainer .Slid .row-header TextView")]
	[CssBody("padding: 10px; text-align: left; color: #ACACAC; font-size: 15px;")]
	internal class PracticeSlidesContainerSlidRowHeaderTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "row-header");
			if (view == null) return false;
			view = CssEngine.FindParentByCssClass(view, "Slid");
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "SlidesContainer");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			return true;
		}
	
		public override Task Apply(View untypedView)
		{
			// Apply expects a TextView, and this cast throws InvalidCastException for any other
			// view type.
			var view = (TextView)untypedView;
			view.Css.Font.Size = 15;
			// Only the first slot carries a value, mirroring the single-value padding: 10px in the
			// CssBody; the explicit float? casts give each null argument the type float?.
			view.Css.Padding(10, (float?)null, (float?)null, (float?)null, (float?)null, (float?)null, (float?)null);
			view.Css.TextAlignment = Alignment.Left;
			view.Css.TextColor = (Color)"#ACACAC";
			return Task.CompletedTask;
		}
	}
}
