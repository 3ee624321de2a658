/*
 * Lays out the DealView body: an 80px icon, a white rounded container, left-aligned title and
 * detail text, and a teal start button. Each Matches requires a Body ancestor and a DealView above
 * it, and no theme class is checked, so these rules apply in light and dark mode alike. Apply
 * translates each CssBody declaration into Zebble Css calls.
 */
using Common;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;




namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", "DealView #Body #Icon")]
	[CssBody(@"width: 80px; height: 80px; margin: 10px;")]
	internal class DealViewBodyIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 80;
			view.Css.Width = 80;
			// Margin(10) sets all four sides, as the one-value CSS margin does.
			view.Css.Margin(10);
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", "DealView #Body #Container")]
	[CssBody(@"border: 1px solid #ffffff; border-radius: 12px; background: #ffffff; padding: 15px; margin: 10px;")]
	internal class DealViewBodyContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding(15);
			view.Css.Margin(10);
			// A new Border with width 1 and white color is created before its Radius is set to 12,
			// so the radius lands on this border.
			view.Css.Border = new Zebble.Border(1, "#ffffff");
			view.Css.Border.Radius = 12;
			// In dark mode the DarkModeDealViewBodyContainerCssRule also targets this #Container
			// and writes BackgroundColor as well.
			view.Css.BackgroundColor = "#ffffff";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", "DealView #Body #Title")]
	[CssBody(@"text-align: left; padding: 10px 0;")]
	internal class DealViewBodyTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// CSS 'padding: 10px 0' becomes 10 on top and bottom and 0 on left and right.
			view.Css.Padding(vertical: 10, horizontal: 0);
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", "DealView #Body #StartButton")]
	[CssBody(@"width: 30%; height: 32px; border-radius: 10px; background: #52becc; margin-top: 5px;")]
	internal class DealViewBodyStartButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 32;
			// 30.Percent() gives a width relative to the container, unlike the fixed 32 height.
			view.Css.Width = 30.Percent();
			// Only the top margin is set; the other sides keep whatever value they already had.
			view.Css.Margin.Top = 5;
			view.Css.Border.Radius = 10;
			view.Css.BackgroundColor = "#52becc";
			return Task.CompletedTask;
		}
	}

    [System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", "DealView #Body #Detail")]
	[CssBody(@"text-align: left; font-size: 14px; padding: 10px 0;")]
	internal class DealViewBodyDetailCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if ((object)view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if ((object)view == null)
				return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Font size 14 pairs with the same vertical padding and left alignment as the title
			// rule.
			view.Css.Font.Size = 14;
			view.Css.Padding(vertical: 10, horizontal: 0);
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}
}
