/*
 * Defines style rules for buttons, image views, toasts, check boxes, switches, pickers and list
 * views, each as a CssRule subclass whose attributes record the selector and CSS body it
 * implements. Each rule works in two steps: Matches decides from the view and its ancestors
 * whether the selector fits, and Apply writes the matching values into the view's Css object (or a
 * view property) and returns an already completed Task. Matches reads a selector right to left,
 * testing the view's own type, class or pseudo state first where named, then walking ancestors
 * through CssEngine helpers or a loop over parent. Several Matches return true outright, so those
 * rules hold only when called for views of the type Apply casts to.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

#pragma warning disable CS1591, RECS0017

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Dims a Button whose pseudo state carries "disabled" to 30% opacity.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:32", "Button:disabled")]
	[Zebble.Services.CssBody("opacity: 0.3;")]
	internal class ButtonDisabledCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Both checks must pass: an enabled Button, or a disabled view of another type, returns
		/// false. "disabled" must appear as a whole word in PseudoCssState, not merely as part of a
		/// longer word.
		/// </summary>
		public override bool Matches(View view)
		{
			if (view is not Zebble.Button) return false;
			if (!view.PseudoCssState.ContainsWholeWord("disabled")) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			// The cast holds because Matches has already rejected every view that is not a Button;
			// called directly on another type it would throw InvalidCastException.
			var view = (Zebble.Button)untypedView;
			view.Css.Opacity = 0.3f;
			// No asynchronous work is done, so an already completed Task is returned rather than
			// starting one.
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets ImageView opacity back to fully opaque; the :disabled rule that follows lowers it to
	/// 0.3 for disabled image views.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:32", "ImageView")]
	[Zebble.Services.CssBody("opacity: 1;")]
	internal class ImageViewCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Returns true for any view, so the type in the selector is not tested here; the
		/// requirement rests on the cast in Apply.
		/// </summary>
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			// A view that is not an ImageView reaching this cast would raise InvalidCastException,
			// because Matches accepted it without a check.
			var view = (Zebble.ImageView)untypedView;
			view.Css.Opacity = 1;
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:32", "ImageView:disabled")]
	[Zebble.Services.CssBody("opacity: 0.3;")]
	internal class ImageViewDisabledCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// Type is checked before pseudo state, so views of other types are rejected without
			// reading their state.
			if (view is not Zebble.ImageView) return false;
			if (!view.PseudoCssState.ContainsWholeWord("disabled")) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ImageView)untypedView;
			view.Css.Opacity = 0.3f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Same pair as the ImageView rules: full opacity here, 0.3 under :disabled in the next rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:32", "IconButton")]
	[Zebble.Services.CssBody("opacity: 1;")]
	internal class IconButton_1CssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// No test is made; the cast to IconButton in Apply carries the type requirement.
		/// </summary>
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.IconButton)untypedView;
			view.Css.Opacity = 1;
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:34", "IconButton:disabled")]
	[Zebble.Services.CssBody("opacity: 0.3;")]
	internal class IconButtonDisabledCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Requires both an IconButton and "disabled" as a whole word in its pseudo state.
		/// </summary>
		public override bool Matches(View view)
		{
			if (view is not Zebble.IconButton) return false;
			if (!view.PseudoCssState.ContainsWholeWord("disabled")) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.IconButton)untypedView;
			view.Css.Opacity = 0.3f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives white text to views that have an IconButton found by FindParentByType.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:34", "IconButton #TextView")]
	[Zebble.Services.CssBody("color: white;")]
	internal class IconButtonTextView_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// The parameter is reused to hold the found ancestor; only whether it is null decides
			// the result.
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.IconButton>(view);
			if (view == null) return false;
			return true;
		}

		/// <summary>
		/// Apply takes the untyped View and touches only Css, so no cast is needed and no cast can
		/// fail for whatever view matched.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles a Toast: container width, 20/30 padding, dark background, accent borders, a 15 top
	/// margin and a four-second display time.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:32", "Toast")]
	[Zebble.Services.CssBody("padding: 20px 30px; background: #191919; border-top: 1px solid #32BDD2; border-bottom: 1px solid #32BDD2; width: calc(\"container\"); margin-top: 15px; Duration: calc(\"4.Seconds()\");")]
	internal class ToastCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.Toast)untypedView;
			// calc("container") becomes the Container auto-size strategy instead of a fixed
			// number.
			view.Css.Width = Zebble.Length.AutoStrategy.Container;
			// The shorthand "padding: 20px 30px" gives its first value to top and bottom and its
			// second to left and right, hence vertical 20 and horizontal 30.
			view.Css.Padding(vertical: 20, horizontal: 30);
			view.Css.Margin.Top = 15;
			view.Css.BackgroundColor = "#191919";
			view.Css.Border = new Zebble.Border { Top = 1, Color = "#32BDD2" };
			view.Css.Border = new Zebble.Border { Bottom = 1, Color = "#32BDD2" };
			// Duration belongs to the Toast itself, not to Css, so it is set on the view;
			// 4.Seconds() yields a four-second TimeSpan.
			view.Duration = 4.Seconds();
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// White text for views below a Toast; the match depends only on a Toast ancestor being found.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:36", "Toast #Label")]
	[Zebble.Services.CssBody("color: white;")]
	internal class ToastLabelCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Toast>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Matches the same way as the label rule, through a Toast ancestor, and turns the view into a
	/// 50-wide accent-colored button with corners of radius 7.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:36", "Toast #OKButton")]
	[Zebble.Services.CssBody("color: white; background-color: #32BDD2; width: 50px; border-radius: 7px;")]
	internal class ToastOKButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Toast>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			// 50 is a fixed length in the same units as the "50px" of the CSS body.
			view.Css.Width = 50;
			view.Css.TextColor = Colors.White;
			view.Css.BackgroundColor = "#32BDD2";
			view.Css.BorderRadius = 7;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Accent background for views below a CheckBox, found through FindParentByType.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:36", "CheckBox #CheckedImage")]
	[Zebble.Services.CssBody("background-color: #32BDD2;")]
	internal class CheckBoxCheckedImage_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.CheckBox>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Default grey bar for views below a Switch; the :checked rule that follows sets the accent
	/// color instead.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:36", "Switch #Bar")]
	[Zebble.Services.CssBody("background: #D3D6E1;")]
	internal class SwitchBar_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Switch>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.BackgroundColor = "#D3D6E1";
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:36", "Switch:checked #Bar")]
	[Zebble.Services.CssBody("background: #32BDD2;")]
	internal class SwitchCheckedBarCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The walk starts at the parent, so the view itself never counts as the switch. It climbs
		/// past unchecked switches until it finds a Switch with "checked" in its pseudo state, and
		/// a null parent ends it with false. For example, a bar inside an unchecked Switch nested
		/// in a checked Switch still matches, through the outer one.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.parent;
			while (true)
			{
				if (view == null) return false;
				// Both conditions must hold on the same ancestor; "checked" on an ancestor that is
				// not a Switch does not stop the walk.
				if (view is Zebble.Switch &&
					view.PseudoCssState.ContainsWholeWord("checked")) break;
				view = view.parent;
			}
			
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Limits a ScrollView that is a direct child of an ItemPickerDialog to half the root view's
	/// height.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("", "ItemPickerDialog > ScrollView")]
	[Zebble.Services.CssBody("Height: calc(\"View.Root.ActualHeight/2\");")]
	internal class ItemPickerDialogScrollViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// Only the immediate parent is examined, as the ">" combinator requires; a ScrollView
			// nested deeper inside the dialog is rejected.
			view = view.parent;
			if (view == null) return false;
			if (view is not Zebble.ItemPickerDialog) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ScrollView)untypedView;
			// A lambda is passed instead of a number, so Root.ActualHeight is read each time the
			// length is evaluated, not once now; with a root 800 high the height works out to 400.
			view.Css.Height = new global::Zebble.Length.BindingLengthRequest(() => View.Root.ActualHeight / 2);
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives a Picker 7 padding on every side and a grey border color.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:39", "Picker")]
	[Zebble.Services.CssBody("padding: 7px; border-color: #BAC3DA;")]
	internal class Picker_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.Picker)untypedView;
			view.Css.Padding(all: 7);
			// Only the color of the current Border is set; no new Border is assigned here, unlike
			// the Toast and list item rules.
			view.Css.Border.Color = "#BAC3DA";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Shows a chevron image on views below a Picker.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:39", "Picker #Caret")]
	[Zebble.Services.CssBody("background: url(Images/Icons/black/chevron-down.png);")]
	internal class PickerCaret_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Picker>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			// The url(...) of the CSS body becomes a plain relative path in BackgroundImagePath.
			view.Css.BackgroundImagePath = "Images/Icons/black/chevron-down.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// "DatePicker-Cell" in the selector stands for the nested type DatePicker.Cell; labels get a
	/// light grey that the :active rule further down darkens.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:39", "DatePicker-Cell #Label")]
	[Zebble.Services.CssBody("color: #D3D6E1;")]
	internal class DatePickerCellLabel_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.DatePicker.Cell>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = "#D3D6E1";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Same light grey for labels below a TimePicker.Cell.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:39", "TimePicker-Cell #Label")]
	[Zebble.Services.CssBody("color: #D3D6E1;")]
	internal class TimePickerCellLabel_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.TimePicker.Cell>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = "#D3D6E1";
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:41", "DatePicker-Cell:active #Label")]
	[Zebble.Services.CssBody("color: #191919;")]
	internal class DatePickerCellActiveLabelCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Same upward walk as the Switch:checked rule, stopping at the first DatePicker.Cell whose
		/// pseudo state has "active"; without one the loop reaches a null parent and returns false.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.parent;
			while (true)
			{
				if (view == null) return false;
				if (view is Zebble.DatePicker.Cell &&
					view.PseudoCssState.ContainsWholeWord("active")) break;
				view = view.parent;
			}
			
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = "#191919";
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:41", "TimePicker-Cell:active #Label")]
	[Zebble.Services.CssBody("color: #191919;")]
	internal class TimePickerCellActiveLabelCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Mirrors the DatePicker walk with TimePicker.Cell and the "active" state.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.parent;
			while (true)
			{
				if (view == null) return false;
				if (view is Zebble.TimePicker.Cell &&
					view.PseudoCssState.ContainsWholeWord("active")) break;
				view = view.parent;
			}
			
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = "#191919";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Adds a 15 bottom margin to a ListView; Apply's cast carries the type requirement.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:41", "ListView")]
	[Zebble.Services.CssBody("margin-bottom: 15px;")]
	internal class ListViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ListView)untypedView;
			view.Css.Margin.Bottom = 15;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Light grey text for views that have a ListView ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:39", "ListView #EmptyTextLabel")]
	[Zebble.Services.CssBody("color: #D3D6E1;")]
	internal class ListViewEmptyTextLabel_1CssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.TextColor = "#D3D6E1";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets a 20-wide column at the full height of its container for views with a ListView
	/// ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:43", "ListView .view-row")]
	[Zebble.Services.CssBody("width: 20px; height: 100%;")]
	internal class ListViewViewRowCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			// 100.Percent() builds a percentage length, so the height follows the container rather
			// than a fixed number.
			view.Css.Height = 100.Percent();
			view.Css.Width = 20;
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:43", "ListView ListViewItem")]
	[Zebble.Services.CssBody("border-bottom: 1px #BAC3DA; padding: 10px 15px;")]
	internal class ListViewListViewItemCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Matches needs only a ListView ancestor, while Apply casts to ListViewItem, so the rule
		/// fits views that are themselves ListViewItems.
		/// </summary>
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ListViewItem)untypedView;
			// "padding: 10px 15px" gives 10 to top and bottom and 15 to left and right.
			view.Css.Padding(vertical: 10, horizontal: 15);
			// A new Border with only Bottom = 1 draws just a bottom separator line.
			view.Css.Border = new Zebble.Border { Bottom = 1, Color = "#BAC3DA" };
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:43", "ListView ListViewItem .title")]
	[Zebble.Services.CssBody("height: 50%;")]
	internal class ListViewListViewItemTitleCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Searches right to left: a ListViewItem ancestor first, then a ListView above that item.
		/// Starting the second search from the item rather than the original view makes sure the
		/// ListView encloses the item; an item with no ListView above it fails.
		/// </summary>
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.Height = 50.Percent();
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("", "ListView ListViewItem .primary")]
	[Zebble.Services.CssBody("font-size: 16px; margin-bottom: 5px;")]
	internal class ListViewListViewItemPrimaryCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Same two-step ancestor check as the rule above: a ListViewItem, then a ListView above
		/// it.
		/// </summary>
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.Font.Size = 16;
			view.Css.Margin.Bottom = 5;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Fixes each row at 60 high while its ListView's pseudo state has "lazy-loaded".
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", "ListView:lazy-loaded ListViewItem")]
	[Zebble.Services.CssBody("height: 60px;")]
	internal class ListViewLazyLoadedListViewItemCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// Climbs from the parent to the first ListView with "lazy-loaded" in its pseudo state;
			// a ListView without that state is skipped and the walk goes on upward.
			view = view.parent;
			while (true)
			{
				if (view == null) return false;
				if (view is Zebble.ListView &&
					view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
				view = view.parent;
			}
			
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ListViewItem)untypedView;
			view.Css.Height = 60;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles text views in a ListView's SlideIn area as full-height dark tiles with white text
	/// whose width follows the content.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", "ListView #SlideIn TextView")]
	[Zebble.Services.CssBody("height: 100%; margin: 0; color: white; background: #444; padding: 10px; AutoSizeWidth: calc(\"true\");")]
	internal class ListViewSlideInTextViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// Two steps: first an ancestor whose id is "SlideIn", then a ListView above that
			// element; a missing one at either step returns false.
			view = Zebble.Services.CssEngine.FindParentById(view, "SlideIn");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.Height = 100.Percent();
			view.Css.Padding(all: 10);
			view.Css.Margin(all: 0);
			view.Css.TextColor = Colors.White;
			view.Css.BackgroundColor = "#444";
			// AutoSizeWidth is a TextView property, so calc("true") is set on the view directly
			// rather than through Css.
			view.AutoSizeWidth = true;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Replaces the #444 background from the rule above with red for SlideIn text views that carry
	/// the delete-button class.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", "ListView #SlideIn TextView.delete-button")]
	[Zebble.Services.CssBody("background: #ff4c32;")]
	internal class ListViewSlideInTextViewDeleteButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// The view's own type and class are tested before any ancestor walk, so most views are
			// rejected without climbing the tree.
			if (view is not Zebble.TextView) return false;
			if (!HasClass(view, "delete-button")) return false;
			view = Zebble.Services.CssEngine.FindParentById(view, "SlideIn");
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.BackgroundColor = "#ff4c32";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// White background for a ListView below any element with the standard-list class.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", ".standard-list ListView")]
	[Zebble.Services.CssBody("background: white;")]
	internal class StandardListListViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			// Only the class ancestor is looked up; the ListView type rests on the cast in Apply.
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "standard-list");
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View untypedView)
		{
			var view = (Zebble.ListView)untypedView;
			view.Css.BackgroundColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", ".standard-list ListView ListViewItem .icon")]
	[Zebble.Services.CssBody("width: 40px; height: 40px; margin: 10px;")]
	internal class StandardListListViewListViewItemIconCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Three ancestor steps, right to left: a ListViewItem, a ListView above it, then a
		/// standard-list element above that ListView. Each search starts from the previous hit, so
		/// the nesting must follow the selector's order.
		/// </summary>
		public override bool Matches(View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "standard-list");
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.Height = 40;
			view.Css.Width = 40;
			view.Css.Margin(all: 10);
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Accent-colored text with a 20 bottom margin. Apply uses only Css on the untyped View, so no
	/// cast can fail for whatever view reaches it.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:47", ".module-header-title")]
	[Zebble.Services.CssBody("color: #32BDD2; margin-bottom: 20px;")]
	internal class ModuleHeaderTitleCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}

		public override System.Threading.Tasks.Task Apply(View view)
		{
			view.Css.Margin.Bottom = 20;
			view.Css.TextColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}
}
