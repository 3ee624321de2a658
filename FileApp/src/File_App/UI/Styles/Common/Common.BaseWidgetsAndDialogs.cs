/*
 * Styles the app's built-in widgets with one CssRule class per selector: search input, switch,
 * form field, dialogs, pop-ups, overlays, list empty text, nav bar page, navigation bar, loading
 * indicator and tabs. Each class pairs a Matches test with an Apply method. Matches checks only
 * the ancestor part of the selector: the immediate parent for '>' selectors, or any ancestor
 * through CssEngine.FindParentByType for descendant selectors. It never tests the styled view's
 * own type or Id. Apply writes fixed lengths, colours, alignment and images onto view.Css and
 * finishes synchronously with Task.CompletedTask. The classes share no state, but several target
 * the same view and set overlapping properties, so the final look depends on which rules apply and
 * in what order.
 */
namespace File_App.UI.Styles.Common
{
    using Zebble.Services;
    using System.Threading.Tasks;
    using Olive;
    using Zebble;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:2", "SearchInput > #Icon")]
    [CssBody("background-image: url(Images/Icons/black/search.png); opacity: 0.3; padding: 8px;")]
    internal class SearchInputIconCssRule : CssRule
    {
        /// <summary>
        /// Stepping to the immediate parent is how the '&gt;' combinator is kept. A view whose
        /// parent is a SearchInput matches, and one nested a level deeper does not. A view with no
        /// parent returns false before the type test. The view's own Id is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.SearchInput)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Passing only all: 8, with every other side null, gives 8 on the top, bottom, left
            // and right sides.
            view.Css.Padding(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 8.0f, vertical: (float?)null, horizontal: (float?)null);
            view.Css.Opacity = 0.3f;
            view.Css.BackgroundImagePath = "Images/Icons/black/search.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:2", "SearchInput > #TextBox")]
    [CssBody("text-align: center;")]
    internal class SearchInputTextBoxCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.SearchInput)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Centres the text while the SearchInput is unfocused. SearchInputFocusTextBoxCssRule
            // switches it to left alignment once the parent has focus.
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:2", "SearchInput > #CancelButton")]
    [CssBody("border: 0; height: 100%; left: 100%; white-space: nowrap; padding: 0; opacity: 0;")]
    internal class SearchInputCancelButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.SearchInput)) return false;
            return true;
        }

        /// <summary>
        /// Places the cancel button at X = 100%, the parent's right edge, at full height with no
        /// border or padding. It starts invisible at opacity 0, and
        /// SearchInputFocusCancelButtonCssRule raises that to 1 when the SearchInput has focus.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Padding(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 0.0f, vertical: (float?)null, horizontal: (float?)null);
            view.Css.Border = 0;
            view.Css.X = 100.Percent();
            // WrapText false keeps the button caption on one line, as white-space: nowrap asks.
            view.Css.WrapText = false;
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "SearchInput:focus > #TextBox")]
    [CssBody("text-align: left; padding-left: 30px;")]
    internal class SearchInputFocusTextBoxCssRule : CssRule
    {
        /// <summary>
        /// The focus test is made on the parent, not on the styled view. Matches succeeds only when
        /// the parent is a SearchInput and its PseudoCssState contains the whole word focus.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.SearchInput) || !view.PseudoCssState.ContainsWholeWord("focus", true)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Overrides the centred alignment of the unfocused rule. The text now starts 30 units
            // in from the left edge.
            view.Css.Padding.Left = 30;
            view.Css.TextAlignment = Alignment.MiddleLeft;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "SearchInput:focus > #CancelButton")]
    [CssBody("opacity: 1;")]
    internal class SearchInputFocusCancelButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.SearchInput) || !view.PseudoCssState.ContainsWholeWord("focus", true)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Reveals the cancel button that SearchInputCancelButtonCssRule left at opacity 0.
            view.Css.Opacity = 1f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "Switch")]
    [CssBody("width: 56px; height: 32px;")]
    internal class SwitchCssRule : CssRule
    {
        /// <summary>
        /// Accepts every view, so the cast in Apply assumes only Switch views are passed in. Any
        /// other type would throw InvalidCastException.
        /// </summary>
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Switch)untypedView;
            view.Css.Height = 32;
            view.Css.Width = 56;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "Switch #Bar")]
    [CssBody("height: 32px; border-radius: 16px;")]
    internal class SwitchBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Descendant selector: a Switch ancestor at any depth satisfies the match.
            // FindParentByType returns null when there is none, which yields false.
            view = CssEngine.FindParentByType<Switch>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The bar is 32 tall to fill the 32-tall Switch. A radius of 16, half that height,
            // rounds its ends into a pill shape.
            view.Css.Height = 32;
            view.Css.BorderRadius = 16;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "Switch #Toggle")]
    [CssBody("height: 28px; width: 28px; border-radius: 14px; background: white; margin: 2px;")]
    internal class SwitchToggleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Switch>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // A 28 by 28 toggle with a margin of 2 on every side fills 2 + 28 + 2 = 32, the bar's
            // height. A radius of 14 is half of 28, which makes the toggle a circle.
            view.Css.Height = 28;
            view.Css.Width = 28;
            view.Css.Margin(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 2.0f, vertical: (float?)null, horizontal: (float?)null);
            view.Css.BorderRadius = 14;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "FormField")]
    [CssBody("margin-top: 5px;")]
    internal class FormFieldCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            // Same precondition as SwitchCssRule: Matches accepts everything, so the cast needs a
            // FormField.
            var view = (FormField)untypedView;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "FormField > #Label")]
    [CssBody("width: 30%; height: 100%;")]
    internal class FormFieldLabelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.FormField)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The label takes 30% of the field's width and all of its height.
            view.Css.Height = 100.Percent();
            view.Css.Width = 30.Percent();
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "FormField > #Icon")]
    [CssBody("width: 30%; width: 25px; height: 25px;")]
    internal class FormFieldIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.FormField)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 25;
            // Width is set twice, in the same order as the CSS body. The second assignment
            // replaces the first, so the icon ends up 25 by 25 rather than 30% wide.
            view.Css.Width = 30.Percent();
            view.Css.Width = 25;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:6", "Dialog")]
    [CssBody("background: white; padding: 15px; position: absolute; margin-top: calc(\"View.Root.Height, view.Height, (r, h) => (r - h) / 2\");")]
    internal class DialogCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (Dialog)untypedView;
            view.Css.Padding(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 15.0f, vertical: (float?)null, horizontal: (float?)null);
            // Centres the dialog vertically from the root height and the dialog's own height. With
            // a root of 800 and a dialog of 300, (800 - 300) / 2 = 250. A dialog taller than the
            // root gives a negative margin: a root of 800 and a dialog of 1000 gives -100.
            view.Css.Margin.Top = new BindingLengthRequest(View.Root.Height, view.Height, (r, h) => (r - h) / 2);
            view.Css.BackgroundColor = Colors.White;
            view.Css.Absolute = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:4", "Dialog > #Title")]
    [CssBody("text-align: center; margin-bottom: 10px;")]
    internal class DialogTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.Dialog)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Centres the title and leaves 10 below it before the next child.
            view.Css.Margin.Bottom = 10;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:8", "Dialog > #ButtonsRow")]
    [CssBody("margin-top: 30px;")]
    internal class DialogButtonsRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.Dialog)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Puts 30 above the buttons row, separating it from the content before it.
            view.Css.Margin.Top = 30;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Prompt #Input")]
    [CssBody("margin-top: 10px; margin-bottom: 10px;")]
    internal class PromptInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches only requires a Prompt ancestor at any depth; the #Input part of the
            // selector is not tested here.
            view = CssEngine.FindParentByType<Prompt>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 10;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "AlertDialog #Message")]
    [CssBody("text-align: center; margin-top: 10px;")]
    internal class AlertDialogMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // As in PromptInputCssRule, only the AlertDialog ancestor is tested. The message is
            // centred with 10 above it.
            view = CssEngine.FindParentByType<AlertDialog>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 10;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "PopUp")]
    [CssBody("width: calc(\"View.Root.Width, rw => rw\"); height: calc(\"View.Root.Height, rh => rh\"); padding: 0 20px;")]
    internal class PopUpCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (PopUp)untypedView;
            // Height and width are bound to the root's height and width through identity lambdas,
            // so the pop-up covers the whole root. For example, a 400 by 800 root gives a 400 by
            // 800 pop-up.
            view.Css.Height = new BindingLengthRequest(View.Root.Height, rh => rh);
            view.Css.Width = new BindingLengthRequest(View.Root.Width, rw => rw);
            // Horizontal 20 and vertical 0 give 20 on the left and right and 0 on the top and
            // bottom, as the shorthand padding: 0 20px does.
            view.Css.Padding(horizontal: 20, vertical: 0, all: null, top: null, bottom: null, left: null, right: null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "#PopupOverlay")]
    [CssBody("width: 100%; height: 100%; position: absolute; opacity: 0.5; background: black;")]
    internal class PopupOverlayCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            // Creates a full-size, absolutely positioned black layer at half opacity that dims
            // whatever lies under it.
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;
            view.Css.Opacity = 0.5f;
            view.Css.BackgroundColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "#WaitingOverlay")]
    [CssBody("width: 100%; height: 100%; position: absolute; opacity: 0.5; background: black;")]
    internal class WaitingOverlayCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            // Builds the same full-size dimming layer as PopupOverlayCssRule, here for the waiting
            // overlay.
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;
            view.Css.Opacity = 0.5f;
            view.Css.BackgroundColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "#WaitingOverlay")]
    [CssBody("opacity: 0.25;")]
    internal class WaitingOverlay_1CssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            // Shares the #WaitingOverlay selector with WaitingOverlayCssRule and sets only
            // opacity. When applied after that rule, it leaves the overlay at 0.25 instead of 0.5
            // and keeps the size, position and colour.
            view.Css.Opacity = 0.25f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "ListView > #EmptyTextLabel")]
    [CssBody("text-align: center;")]
    internal class ListViewEmptyTextLabelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.ListView)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Centres the label only when its immediate parent is a ListView.
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:13", "NavBarPage")]
    [CssBody("height: 100%; width: 100%;")]
    internal class NavBarPageCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.NavBarPage)untypedView;
            // The cast assumes a NavBarPage; the page then fills its container in both directions.
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:13", "NavBarPage #BodyScroller")]
    [CssBody("width: 100%;")]
    internal class NavBarPageBodyScrollerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any NavBarPage ancestor satisfies the match, and the scroller then spans the full
            // width.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 100.Percent();
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:11", "NavBarPage #BodyScroller > #Body")]
    [CssBody("padding: 10px;")]
    internal class NavBarPageBodyScrollerBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses two steps: the immediate parent must have the Id BodyScroller, then a
            // NavBarPage is searched for upward from that scroller. A Body inside a BodyScroller
            // inside a NavBarPage matches. A Body whose parent has another Id, or one under a
            // BodyScroller outside any NavBarPage, returns false.
            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 10.0f, vertical: (float?)null, horizontal: (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:15", "NavigationBar")]
    [CssBody("height: 64px; padding: 10px;")]
    internal class NavigationBarCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.NavigationBar)untypedView;
            // A height of 64 with 10 on every side leaves 64 - 10 - 10 = 44 for the bar's
            // contents.
            view.Css.Height = 64;
            view.Css.Padding(top: (float?)null, bottom: (float?)null, left: (float?)null, right: (float?)null, all: 10.0f, vertical: (float?)null, horizontal: (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:15", "NavigationBar > #Title")]
    [CssBody("font-size: 17px; text-align: center; width: 100%; height: 100%;")]
    internal class NavigationBarTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view is null) return false;
            if (!(view is Zebble.NavigationBar)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The title takes all of the bar's width and height, at size 17 and centred.
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 17;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:15", "Indicator")]
    [CssBody("height: 90px; margin-top: calc(\"View.Root.Height, x=> (x - 90) / 2\");")]
    internal class IndicatorCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Templates.Indicator)untypedView;
            view.Css.Height = 90;
            // Centres the 90-tall indicator in the root. A root of 700 gives (700 - 90) / 2 = 305,
            // and a root shorter than 90 yields a negative margin. The cast above assumes only
            // Indicator views arrive.
            view.Css.Margin.Top = new BindingLengthRequest(View.Root.Height, x=> (x - 90) / 2);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:15", "Indicator ImageView")]
    [CssBody("height: 90px;")]
    internal class IndicatorImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Templates.Indicator>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches needs only an Indicator ancestor, yet Apply casts to ImageView. The rule
            // therefore relies on only ImageView descendants reaching Apply. Each image takes the
            // indicator's full 90 height.
            var view = (ImageView)untypedView;
            view.Css.Height = 90;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:15", "#RefreshingIndicator")]
    [CssBody("width: 50px; height: 50px; background: url(Images/Icons/Spinner.png);")]
    internal class RefreshingIndicatorCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            // Sizes the view to 50 by 50 and shows the spinner image as its background.
            view.Css.Height = 50;
            view.Css.Width = 50;
            view.Css.BackgroundImagePath = "Images/Icons/Spinner.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Tabs Tabs-Tab")]
    [CssBody("padding-top: 5px; padding-bottom: 9px;")]
    internal class TabsTabsTabCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A Tabs ancestor at any depth satisfies the match. Apply then casts to
            // Zebble.Tabs.Tab, so the styled view must be a tab.
            view = CssEngine.FindParentByType<Tabs>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Tabs.Tab)untypedView;
            // The padding is uneven: 5 above and 9 below the tab's content.
            view.Css.Padding.Top = 5;
            view.Css.Padding.Bottom = 9;
            return Task.CompletedTask;
        }
    }
}
