/*
 * Styles the SingleSettingPage: centred text, padded description blocks, bordered rounded rows and
 * fixed-height row titles. Each rule's Matches succeeds only when a SingleSettingPage ancestor
 * exists, and the row-title rule first needs an ancestor carrying the css class row. Apply writes
 * fixed values into view.Css.
 */
using System; using System.Linq; using System.Threading.Tasks; using Zebble; using Zebble.Services; using UI.Pages;

namespace File_App.UI.Styles.Common
{
	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "SingleSettingPage TextView")]
	[CssBody("text-align: center;")]
	class SingleSettingPageTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the page ancestor is checked, so every view under the page matches here.
			// Apply's TextView cast throws InvalidCastException for any other type.
			view = CssEngine.FindParentByType<SingleSettingPage>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:20", "SingleSettingPage .desc")]
	[CssBody("padding: 0 15px 15px 15px;")]
	class SingleSettingPageDescCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<SingleSettingPage>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Padding of 0 on top and 15 on the other three sides, in CSS shorthand order: top,
			// right, bottom, left.
			StylesheetPropertyExtensions.Padding(view.Css, top: 0, right: 15, bottom: 15, left: 15);
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "SingleSettingPage .row")]
	[CssBody("margin: 10px 15px 3px 15px; padding: 10px 15px; border: 1px solid #EFF2F8; border-radius: 12px; background: transparent;")]
	class SingleSettingPageRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<SingleSettingPage>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Vertical 10 and horizontal 15 give the CSS padding 10px 15px. The margin keeps 15 at
			// both sides but leaves only 3 below each row and 10 above it.
			StylesheetPropertyExtensions.Padding(view.Css, horizontal: 15, vertical: 10);
			StylesheetPropertyExtensions.Margin(view.Css, top: 10, right: 15, bottom: 3, left: 15);
			view.Css.Border = new Border(1, "#EFF2F8");
			view.Css.BorderRadius = 12;
			view.Css.BackgroundColor = Colors.Transparent;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:22", "SingleSettingPage .row .row-title")]
	[CssBody("font-size: 15px; height: 35px;")]
	class SingleSettingPageRowRowTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Looks for an ancestor with css class row, then for the page above that row, so a row
			// outside a SingleSettingPage fails.
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view is null) return false;

			view = CssEngine.FindParentByType<SingleSettingPage>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 35;
			view.Css.Font.Size = 15;
			return Task.CompletedTask;
		}
	}
}
