/*
 * Lays out the ReminderPopup: a white rounded box centred on the screen, its icon and titles, a
 * divider row, a button bar with coloured variants and a compact time rotator. Each rule's Matches
 * climbs the view's ancestors with CssEngine. It tests the innermost selector part first (an id or
 * class container, a TimeRotator or a TimePicker.Cell), and each later search starts from the
 * ancestor just found, so the chain follows the selector from right to left. Apply then writes
 * fixed lengths, colours and alignment into view.Css, casting the view to a concrete control type
 * where the selector names one.
 */
using System; using System.Linq; using System.Threading.Tasks; using Zebble; using Zebble.Services; using UI.Pages;

namespace File_App.UI.Styles.Common
{
	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup #Container")]
	[CssBody("width: 90%; background: white; padding: 15px; position: absolute; margin-top: calc(\"View.Root.Height, view.Height, (r, h) => (r - h) / 2\"); margin-left: calc(\"View.Root.Width, view.Width, (r, w) => (r - w) / 2\"); border-radius: 15px;")]
	class ReminderPopupContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any descendant of a ReminderPopup matches; the id Container itself is not tested
			// here.
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 90.Percent();
			StylesheetPropertyExtensions.Padding(view.Css, all: 15);
			// Top margin is (root height − own height) / 2, which centres the box vertically: a
			// 800 high root and a 300 high box give a margin of 250. Both heights feed the lambda
			// through the binding request.
			view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (r, h) => (r - h) / 2);
			// Same centring horizontally: a 400 wide root and a box at 90% (360 wide) give a left
			// margin of (400 − 360) / 2 = 20.
			view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, view.Width, (r, w) => (r - w) / 2);
			view.Css.BackgroundColor = Colors.White;
			view.Css.Absolute = true;
			view.Css.BorderRadius = 15;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup #Container #Title")]
	[CssBody("font-family: 'Poppins'; font-weight: bold; font-size: 18px; color: #32BDD2; text-align: center;")]
	class ReminderPopupContainerTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Searches for the Container ancestor first, then for a ReminderPopup above that
			// container, so both parts of the selector must be present in that order.
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins";
			view.Css.Font.Bold = true;
			view.Css.Font.Size = 18;
			view.Css.TextColor = "#32BDD2";
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup #Icon")]
	[CssBody("width: 100px; height: 100px; margin: 15px 0 15px 0;")]
	class ReminderPopupIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only the ReminderPopup ancestor is checked, so this matches any view inside the
			// popup, whatever its id.
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 100;
			view.Css.Width = 100;
			// A margin of 15 above and below and none at the sides, matching the CSS shorthand
			// 15px 0 15px 0 in top, right, bottom, left order.
			StylesheetPropertyExtensions.Margin(view.Css, top: 15, right: 0, bottom: 15, left: 0);
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup .title")]
	[CssBody("text-align: center; margin-bottom: 10px; font-size: 17px;")]
	class ReminderPopupTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		/// <summary>
		/// Sets the same size, bottom margin and alignment as the SubTitle rule below; changing one
		/// rule leaves the other as it was.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 17;
			view.Css.Margin.Bottom = 10;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:7", "ReminderPopup #SubTitle")]
	[CssBody("text-align: center; margin-bottom: 10px; font-size: 17px;")]
	class ReminderPopupSubTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 17;
			view.Css.Margin.Bottom = 10;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:7", "ReminderPopup #UpRow")]
	[CssBody("border-color: #D3D6E1; border-bottom: 1px;")]
	class ReminderPopupUpRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		/// <summary>
		/// Sets the border colour and a bottom edge of width 1, leaving the other edges as they
		/// are.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.Border.Color = "#D3D6E1";
			view.Css.Border.Bottom = 1;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup #ButtonContainer")]
	[CssBody("margin-top: 30px; border-color: #D3D6E1; border-top: 1px; padding: 15px 0 0 0;")]
	class ReminderPopupButtonContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Padding of 15 on top only; together with the 1 wide top border and the 30 top
			// margin, this separates the buttons from the content above.
			StylesheetPropertyExtensions.Padding(view.Css, top: 15, right: 0, bottom: 0, left: 0);
			view.Css.Margin.Top = 30;
			view.Css.Border.Color = "#D3D6E1";
			view.Css.Border.Top = 1;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:9", "ReminderPopup #ButtonContainer Button")]
	[CssBody("padding: 10px; color: white; margin-left: 5px; margin-right: 5px; background: transparent;")]
	class ReminderPopupButtonContainerButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Requires a ButtonContainer ancestor and then a ReminderPopup above it; the view's
			// own type is not tested in this method.
			view = CssEngine.FindParentById(view, "ButtonContainer");
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		/// <summary>
		/// Sets the base look for buttons in the bar. The green, red and CancelButton rules below
		/// each replace the background, and the red and CancelButton rules also replace the text
		/// colour and border.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// The view must be a Button: the cast throws InvalidCastException for any other type.
			var view = (Button)untypedView;
			StylesheetPropertyExtensions.Padding(view.Css, all: 10);
			view.Css.Margin.Left = 5;
			view.Css.Margin.Right = 5;
			view.Css.TextColor = Colors.White;
			view.Css.BackgroundColor = Colors.Transparent;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:9", "ReminderPopup #ButtonContainer Button.green")]
	[CssBody("background: #32BDD2;")]
	class ReminderPopupButtonContainerButtonGreenCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The type and class tests run before the two ancestor searches, so most views are
			// rejected without walking the tree.
			if (!(view is Button) || !HasClass(view, "green")) return false;

			view = CssEngine.FindParentById(view, "ButtonContainer");
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:9", "ReminderPopup #ButtonContainer Button.red")]
	[CssBody("background: transparent; color: #FA1E64; border: 1px solid #FA1E64; border-radius: 20px;")]
	class ReminderPopupButtonContainerButtonRedCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!(view is Button) || !HasClass(view, "red")) return false;

			view = CssEngine.FindParentById(view, "ButtonContainer");
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.TextColor = "#FA1E64";
			// Assigning a new Border replaces the border object as a whole, rather than setting
			// edges one by one as the UpRow rule does.
			view.Css.Border = new Border(1, "#FA1E64");
			view.Css.BorderRadius = 20;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:9", "ReminderPopup #ButtonContainer Button#CancelButton")]
	[CssBody("background: transparent; color: #32BDD2; border: 1px solid #32BDD2; border-radius: 20px;")]
	class ReminderPopupButtonContainerButtonCancelButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Matches by the exact id CancelButton rather than by a class; string != is an
			// ordinal, case-sensitive comparison.
			if (!(view is Button) || view.Id != "CancelButton") return false;

			view = CssEngine.FindParentById(view, "ButtonContainer");
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.TextColor = "#32BDD2";
			view.Css.Border = new Border(1, "#32BDD2");
			view.Css.BorderRadius = 20;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup TimeRotator")]
	[CssBody("margin-bottom: -30px;")]
	class ReminderPopupTimeRotatorCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TimeRotator)untypedView;
			// A negative bottom margin of 30 pulls whatever follows the rotator 30 units closer.
			view.Css.Margin.Bottom = -30;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:11", "ReminderPopup TimeRotator #RotatorsRow")]
	[CssBody("margin: 5px 0 5px 0;")]
	class ReminderPopupTimeRotatorRotatorsRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Finds the TimeRotator ancestor first and then a ReminderPopup above it, so a rotator
			// that is not inside the popup fails this rule.
			view = CssEngine.FindParentByType<TimeRotator>(view);
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			StylesheetPropertyExtensions.Margin(view.Css, top: 5, right: 0, bottom: 5, left: 0);
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:11", "ReminderPopup TimeRotator TextView")]
	[CssBody("font-size: 12px;")]
	class ReminderPopupTimeRotatorTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<TimeRotator>(view);
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Size = 12;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "ReminderPopup TimeRotator TimePicker-Cell")]
	[CssBody("height: 30px; width: 100%;")]
	class ReminderPopupTimeRotatorTimePickerCellCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<TimeRotator>(view);
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			// TimePicker.Cell is the C# type behind the selector part TimePicker-Cell; the cast
			// throws InvalidCastException if the view is any other type.
			var view = (TimePicker.Cell)untypedView;
			view.Css.Height = 30;
			view.Css.Width = 100.Percent();
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:14", "ReminderPopup TimeRotator TimePicker-Cell #Label")]
	[CssBody("height: 100%; width: 100%; text-align: center;")]
	class ReminderPopupTimeRotatorTimePickerCellLabelCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Three searches, innermost first: a TimePicker.Cell, then a TimeRotator above that
			// cell, then a ReminderPopup above the rotator. If any step finds nothing, the method
			// returns false.
			view = CssEngine.FindParentByType<TimePicker.Cell>(view);
			if (view is null) return false;

			view = CssEngine.FindParentByType<TimeRotator>(view);
			if (view is null) return false;

			view = CssEngine.FindParentByType<ReminderPopup>(view);
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View view)
		{
			// Fills the full height and width of its cell (30 high when the cell rule above
			// applies), so the centred label spans the whole cell.
			view.Css.Height = 100.Percent();
			view.Css.Width = 100.Percent();
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}
}
