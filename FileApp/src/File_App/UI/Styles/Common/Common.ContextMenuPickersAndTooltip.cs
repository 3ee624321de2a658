/*
 * Defines style rules for tabs, date and time pickers, the generic picker, tooltips, the
 * context-menu overlay with its two menu kinds, and buttons. Each rule pairs a CSS selector and
 * body with code that carries them out. Matches decides by walking up the view tree from the
 * candidate view, looking for the selector's ancestors from innermost to outermost, and returns
 * false as soon as one is missing. Rules whose selector is a bare type return true and rely on
 * being offered only views of that type. Apply writes the body's values onto view.Css and returns
 * an already completed task, since no rule does asynchronous work.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using UI.Modules;
using ContextMenu = UI.ContextMenu;

namespace File_App.UI.Styles.Common;

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:18", @"Tabs Tabs-Tab #Icon")]
[CssBody(@"background-position: center; height: 22px; width: 100%;")]
class TabsTabsTabIconCssRule : CssRule
{
    /// <summary>
    /// Looks for a Tabs.Tab ancestor first, then searches upward from that tab for a Tabs ancestor,
    /// so the two must be nested in this order. The #Icon part of the selector is not tested here.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Tabs.Tab>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<Tabs>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // The height is a fixed 22 while the width fills the tab. Centring the background image
        // keeps the icon in the middle of that full-width box.
        view.Css.Height = 22;
        view.Css.Width = 100.Percent();
        view.Css.BackgroundImageAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:19", @"Tabs Tabs-Tab #Label")]
[CssBody(@"opacity: .4; width: 100%; text-align: center;")]
class TabsTabsTabLabelCssRule : CssRule
{
    /// <summary>
    /// Same two-step ancestor chain as the icon rule: first Tabs.Tab, then Tabs above it.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Tabs.Tab>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<Tabs>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Width = 100.Percent();
        // 0.4 opacity dims the label text, and centring with a 100% width places it under the
        // icon.
        view.Css.Opacity = 0.4F;
        view.Css.TextAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:19", @"DatePicker-Cell")]
[CssBody(@"height: 50px; width: 100%;")]
class DatePickerCellCssRule : CssRule
{
    /// <summary>
    /// Matches accepts any view, so the cast in Apply holds only if the rule is offered
    /// DatePicker.Cell views; any other view would throw InvalidCastException there.
    /// </summary>
    public override bool Matches(View view) => true;

    public override Task Apply(View untypedView)
    {
        var view = (DatePicker.Cell)untypedView;
        view.Css.Height = 50;
        view.Css.Width = 100.Percent();

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:19", @"TimePicker-Cell")]
[CssBody(@"height: 50px; width: 100%;")]
class TimePickerCellCssRule : CssRule
{
    /// <summary>
    /// Same contract as the date cell rule: the cast below assumes only TimePicker.Cell views
    /// arrive here.
    /// </summary>
    public override bool Matches(View view) => true;

    public override Task Apply(View untypedView)
    {
        var view = (TimePicker.Cell)untypedView;
        view.Css.Height = 50;
        view.Css.Width = 100.Percent();

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:19", @"DatePicker-Cell #Label")]
[CssBody(@"height: 100%; width: 100%; text-align: center;")]
class DatePickerCellLabelCssRule : CssRule
{
    /// <summary>
    /// Only a DatePicker.Cell ancestor is required. With the cell's fixed height of 50, the label's
    /// 100% height makes it 50 high, with its text centred across the full width.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<DatePicker.Cell>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 100.Percent();
        view.Css.Width = 100.Percent();
        view.Css.TextAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:19", @"TimePicker-Cell #Label")]
[CssBody(@"height: 100%; width: 100%; text-align: center;")]
class TimePickerCellLabelCssRule : CssRule
{
    /// <summary>
    /// Mirrors the date cell label rule, but for a TimePicker.Cell ancestor.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<TimePicker.Cell>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 100.Percent();
        view.Css.Width = 100.Percent();
        view.Css.TextAlignment = Alignment.Center;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"DatePicker-Dialog #RotatorsRow")]
[CssBody(@"margin-top: 15px;")]
class DatePickerDialogRotatorsRowCssRule : CssRule
{
    /// <summary>
    /// The selector has no source location, but matching works the same way: any view under a
    /// DatePicker.Dialog passes, and the #RotatorsRow part is not tested here.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<DatePicker.Dialog>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Margin.Top = 15;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"TimePicker-Dialog #RotatorsRow")]
[CssBody(@"margin-top: 15px;")]
class TimePickerDialogRotatorsRowCssRule : CssRule
{
    /// <summary>
    /// Time picker counterpart of the date dialog rule, with the same 15 top margin.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<TimePicker.Dialog>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Margin.Top = 15;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:18", @"Picker")]
[CssBody(@"padding: 7px; border: 1px solid #eee;")]
class PickerCssRule : CssRule
{
    /// <summary>
    /// Accepts every view, so the Picker cast in Apply assumes only pickers reach this rule.
    /// </summary>
    public override bool Matches(View view) => true;

    public override Task Apply(View untypedView)
    {
        var view = (Picker)untypedView;
        // Padding of 7 on all sides, plus a 1-wide #eee border around the picker.
        view.Css.Padding(7);
        view.Css.Border = new Border(1, "#eee");

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:21", @"Picker #Label")]
[CssBody(@"height: auto;")]
class PickerLabelCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Any view inside a Picker matches; the #Label id is not tested.
        view = CssEngine.FindParentByType<Picker>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // Setting Height to null expresses the body's height: auto, clearing any fixed height so
        // the label can size itself.
        view.Css.Height = null;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"Picker #Caret")]
[CssBody(@"background: url(Images/Icons/black/chevron-down.png); width: 20px;")]
class PickerCaretCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Picker>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // The fixed width of 20 gives the caret its own narrow column, and the background path is
        // the image named in the body.
        view.Css.Width = 20;
        view.Css.BackgroundImagePath = "Images/Icons/black/chevron-down.png";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:18", @"Picker #PlaceholderLabel")]
[CssBody(@"color: #ddd; height: 100%;")]
class PickerPlaceholderLabelCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Picker>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // The placeholder fills the picker's height, and its light #ddd colour sets it apart from
        // a chosen value's label.
        view.Css.Height = 100.Percent();
        view.Css.TextColor = "#ddd";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"Tooltip .arrow")]
[CssBody(@"background-color: #fff;")]
class TooltipArrowCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The .arrow class is not tested; any view under a Tooltip passes.
        view = CssEngine.FindParentByType<Tooltip>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = "#fff";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"Tooltip .content")]
[CssBody(@"background-color: #fff;")]
class TooltipContentCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // This rule and the next share the Tooltip .content selector, splitting its background and
        // text colour between them.
        view = CssEngine.FindParentByType<Tooltip>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = "#fff";

        return Task.CompletedTask;
    }
}

/// <summary>
/// The _1 suffix keeps this class name distinct from the background rule for the same selector.
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"Tooltip .content")]
[CssBody(@"color: #000;")]
class TooltipContent_1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<Tooltip>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.TextColor = "#000";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"ContextMenuBackdrop")]
[CssBody(@"position: absolute; padding: 0; top: 0; left: 0; width: 100%; height: 100%; z-index: 999;")]
class ContextMenuBackdropCssRule : CssRule
{
    /// <summary>
    /// Accepts every view, so the cast in Apply decides whether the view is a ContextMenuBackdrop.
    /// </summary>
    public override bool Matches(View view) => true;

    public override Task Apply(View untypedView)
    {
        // The inner cast checks that the view is a ContextMenuBackdrop and throws
        // InvalidCastException otherwise. The outer cast goes back to View before view.Css is
        // used.
        var view = (View)(ContextMenuBackdrop)untypedView;
        view.Css.Height = 100.Percent();
        view.Css.Width = 100.Percent();
        view.Css.Padding(0);
        // Absolute at X 0, Y 0, with 100% width and height, makes the backdrop cover its whole
        // container. Z-index 999 lifts it above siblings with lower values.
        view.Css.Absolute = true;
        view.Css.Y = 0;
        view.Css.X = 0;
        view.Css.ZIndex = 999;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"ContextMenuBackdrop ContextMenu")]
[CssBody(@"position: absolute; padding: 0; width: 180px; border-radius: 9px; background-color: #D3D6E1;")]
class ContextMenuBackdropContextMenuCssRule : CssRule
{
    /// <summary>
    /// Any view under a ContextMenuBackdrop matches. The cast in Apply assumes it is a ContextMenu,
    /// which the using alias resolves to UI.ContextMenu.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(ContextMenu)untypedView;
        // 180 wide with no padding and a radius of 9. The selectable menu rule uses the same look
        // but a width of 140.
        view.Css.Width = 180;
        view.Css.Padding(0);
        view.Css.Absolute = true;
        view.Css.BorderRadius = 9;
        view.Css.BackgroundColor = "#D3D6E1";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"ContextMenuBackdrop ContextMenu Row")]
[CssBody(@"padding: 10px;")]
class ContextMenuBackdropContextMenuRowCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Searches innermost first: a ContextMenu above the row, then a ContextMenuBackdrop above
        // that menu, so a backdrop inside the menu would not count.
        view = CssEngine.FindParentByType<ContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (Row)untypedView;
        // Padding of 10 on every side of each menu row.
        view.Css.Padding(10);

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:23", @"ContextMenuBackdrop ContextMenu Row ImageView")]
[CssBody(@"width: 18px; height: 30px;")]
class ContextMenuBackdropContextMenuRowImageViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // A three-step chain, Row, then ContextMenu, then ContextMenuBackdrop. Each search starts
        // from the ancestor found by the one before, so the order of these steps is the nesting
        // order the selector requires.
        view = CssEngine.FindParentByType<Row>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(ImageView)untypedView;
        // An 18 by 30 icon, whose height matches the 30 of the row's text.
        view.Css.Height = 30;
        view.Css.Width = 18;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"ContextMenuBackdrop ContextMenu Row TextView")]
[CssBody(@"height: 30px; text-align: left; margin-left: 5px;")]
class ContextMenuBackdropContextMenuRowTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Same Row, ContextMenu, ContextMenuBackdrop chain as the image rule above.
        view = CssEngine.FindParentByType<Row>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(TextView)untypedView;
        // 30 high to line up with the icon in the same row. The left margin of 5 separates the
        // text from that icon.
        view.Css.Height = 30;
        view.Css.Margin.Left = 5;
        view.Css.TextAlignment = Alignment.Left;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:18", @"ContextMenuBackdrop ContextMenu .separator")]
[CssBody(@"height: 1px; width: 100%; background-color: #484D62; opacity: 0.2;")]
class ContextMenuBackdropContextMenuSeparatorCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The .separator class is not tested; the view only has to sit in a ContextMenu inside a
        // backdrop.
        view = CssEngine.FindParentByType<ContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        view.Css.Height = 1;
        view.Css.Width = 100.Percent();
        view.Css.BackgroundColor = "#484D62";
        view.Css.Opacity = 0.2F;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:26", @"ContextMenuBackdrop SelectableContextMenu")]
[CssBody(@"position: absolute; padding: 0; width: 140px; border-radius: 9px; background-color: #D3D6E1;")]
class ContextMenuBackdropSelectableContextMenuCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the ContextMenuBackdrop ancestor is checked. The SelectableContextMenu cast in
        // Apply assumes nothing else reaches this rule.
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(SelectableContextMenu)untypedView;
        view.Css.Width = 140;
        view.Css.Padding(0);
        view.Css.Absolute = true;
        view.Css.BorderRadius = 9;
        view.Css.BackgroundColor = "#D3D6E1";

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:26", @"ContextMenuBackdrop SelectableContextMenu .items")]
[CssBody(@"padding: 5px 2px; border-radius: 5px; margin: 3px 5px;")]
class ContextMenuBackdropSelectableContextMenuItemsCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // A SelectableContextMenu ancestor is found first, then a backdrop above it.
        view = CssEngine.FindParentByType<SelectableContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View view)
    {
        // Following the body's shorthand, padding is 5 top and bottom and 2 left and right, while
        // margin is 3 top and bottom and 5 left and right.
        view.Css.Padding(null, 2, 5);
        view.Css.Margin(null, 5, 3);
        view.Css.BorderRadius = 5;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"ContextMenuBackdrop SelectableContextMenu .items TextView")]
[CssBody(@"padding-top: 0; opacity: 0.8;")]
class ContextMenuBackdropSelectableContextMenuItemsTextViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The .items part is matched by CSS class rather than by type. The search then continues
        // upward from that element to the menu and the backdrop.
        view = CssEngine.FindParentByCssClass(view, "items");
        if (view == null) return false;
        view = CssEngine.FindParentByType<SelectableContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(TextView)untypedView;
        view.Css.Padding.Top = 0;
        // 0.8 dims every item's text; the :active rule below raises it back to 1.
        view.Css.Opacity = 0.8F;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:18", @"ContextMenuBackdrop SelectableContextMenu .items TextView:active")]
[CssBody(@"opacity: 1;")]
class ContextMenuBackdropSelectableContextMenuItemsTextViewActiveCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The cheap checks come first: the view must itself be a TextView whose PseudoCssState
        // holds active as a whole word. Only then is the ancestor chain walked.
        if (view is not TextView) return false;
        if (!view.PseudoCssState.ContainsWholeWord("active", true)) return false;
        view = CssEngine.FindParentByCssClass(view, "items");
        if (view == null) return false;
        view = CssEngine.FindParentByType<SelectableContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (TextView)untypedView;
        // Full opacity marks the active item, compared with the 0.8 the non-active rule gives the
        // same text.
        view.Css.Opacity = 1;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/_Core.scss:28", @"ContextMenuBackdrop SelectableContextMenu .items ImageView")]
[CssBody(@"width: 20px; margin-right: 5px;")]
class ContextMenuBackdropSelectableContextMenuItemsImageViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Uses the same items, SelectableContextMenu, ContextMenuBackdrop chain as the text rules.
        view = CssEngine.FindParentByCssClass(view, "items");
        if (view == null) return false;
        view = CssEngine.FindParentByType<SelectableContextMenu>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
        if (view == null) return false;

        return true;
    }

    public override Task Apply(View untypedView)
    {
        var view = (View)(ImageView)untypedView;
        // A 20-wide icon with a margin of 5 separating it from the item text on its right.
        view.Css.Width = 20;
        view.Css.Margin.Right = 5;

        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector(@"", @"Button")]
[CssBody(@"opacity: 1;")]
class ButtonCssRule : CssRule
{
    /// <summary>
    /// Accepts every view, so the cast below relies on only Button views reaching this rule.
    /// </summary>
    public override bool Matches(View view) => true;

    public override Task Apply(View untypedView)
    {
        var view = (Button)untypedView;
        // Opacity 1 sets buttons to full opacity.
        view.Css.Opacity = 1;

        return Task.CompletedTask;
    }
}
