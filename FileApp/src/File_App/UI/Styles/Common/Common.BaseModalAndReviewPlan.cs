/*
 * Style rules, each a CssRule subclass, that set sizes, spacing, colours and borders on views
 * inside BaseModal, GoalPopup, ReviewPlan and ShareWordSlide screens. Each rule has two halves.
 * Matches decides whether a given view fits the rule's selector, and Apply writes the declared
 * values onto that view's Css object. Matches works by walking up the view tree, testing the
 * innermost selector part first and moving outward. Each lookup starts from the ancestor the
 * previous one found, and the rule fails at the first null. The CssSelector and CssBody attributes
 * record the selector text and declarations that each Apply turns into property assignments.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Device;
    using Zebble.Services;
    using Olive;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:35", @"ShareWordSlide #StoreImage")]
    [CssBody(@"width: 75px; margin-top: 10px; margin-right: 10px;")]
    class ShareWordSlideStoreImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The parameter is reused as a cursor. It now holds the ShareWordSlide found above the
            // original view, or null when there is none, and only that null test decides the
            // result.
            view = CssEngine.FindParentByType<global::UI.Modules.ShareWordSlide>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width is fixed at 75, and only the top and right margins are touched, so the left
            // and bottom margins keep whatever other rules set.
            view.Css.Width = 75;
            view.Css.Margin.Top = 10;
            view.Css.Margin.Right = 10;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:35", @"BaseModal #ModalPanelWrapper")]
    [CssBody(@"margin-top: calc(""View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2)""); padding: 15px;")]
    class BaseModalModalPanelWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This is the same single-ancestor test as the other BaseModal rules, so any view with
            // a BaseModal above it passes.
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Padding(15) sets all four sides to 15, which is what the shorthand 'padding: 15px'
            // means.
            view.Css.Padding(15);
            // The top margin is derived from the root height and this view's own height as rh/2 -
            // h/2, which places the panel's centre at the root's vertical centre. For example, a
            // root of 800 and a panel of 300 give 400 - 150 = 250.
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2));
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:35", @"BaseModal #Panel")]
    [CssBody(@"background-color: #ffffff;")]
    class BaseModalPanelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // This sets only the panel background; padding and margin for the wrapper around it
            // come from the previous rule.
            view.Css.BackgroundColor = "#ffffff";
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:35", @"BaseModal PrimaryButton.brandButton")]
    [CssBody(@"background: #32BDD2;")]
    class BaseModalPrimaryButtonBrandButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The type and class checks run before any walk up the tree. Both must pass, so a
            // PrimaryButton without the brandButton class is rejected here without searching for a
            // BaseModal.
            if (!(view is Zebble.PrimaryButton) || !HasClass(view, "brandButton")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast depends on Matches having already confirmed a PrimaryButton. If Apply were
            // called on another view type, the cast would throw InvalidCastException.
            var view = (Zebble.PrimaryButton)untypedView;
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:35", @"BaseModal PrimaryButton.brandButton.outline")]
    [CssBody(@"background: Transparent; color: #32BDD2; border: 1px solid; border-color: #32BDD2; border-radius: 15px;")]
    class BaseModalPrimaryButtonBrandButtonOutlineCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A button with both brandButton and outline also satisfies the plain brandButton rule
            // above. Both rules set BackgroundColor, so the colour the button ends with is the one
            // from whichever Apply runs last.
            if (!(view is Zebble.PrimaryButton) || !HasClass(view, "brandButton") || !HasClass(view, "outline")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.PrimaryButton)untypedView;
            // Making the background transparent leaves the outline and text colour as the only
            // visible brand colour.
            view.Css.BackgroundColor = Colors.Transparent;
            view.Css.TextColor = "#32BDD2";
            // Border = 1 sets a width of 1 on every side. The colour is set on its own line
            // because the CSS body gives width and colour as separate declarations.
            view.Css.Border = 1;
            view.Css.Border.Color = "#32BDD2";
            // A radius of 15 rounds all four corners of the outline button.
            view.Css.BorderRadius = 15;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("", @"BaseModal #Intro")]
    [CssBody(@"padding: 25px; text-align: center;")]
    class BaseModalIntroCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Padding(25) applies 25 on every side, and the text is centred.
            view.Css.Padding(25);
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("", @"BaseModal .page-intro")]
    [CssBody(@"padding: 25px; text-align: center;")]
    class BaseModalPageIntroCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // These are the same values as the #Intro rule, held separately, so changing one rule
            // does not carry over to the other.
            view.Css.Padding(25);
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"BaseModal #Header")]
    [CssBody(@"padding: 10px; margin-bottom: 20px; border-top-left-radius: 15px; border-top-right-radius: 15px;")]
    class BaseModalHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(10);
            view.Css.Margin.Bottom = 20;
            // Only the top-left and top-right radii are set; this rule leaves the bottom corners
            // untouched.
            view.Css.BorderRadius.TopLeft = 15;
            view.Css.BorderRadius.TopRight = 15;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"BaseModal #Header .title")]
    [CssBody(@"padding: 5px; padding-left: 10px; text-align: left; margin-bottom: 0;")]
    class BaseModalHeaderTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Header is looked for first, and the BaseModal search starts from the Header it
            // found. A Header that is not inside a BaseModal therefore fails the second lookup.
            view = CssEngine.FindParentById(view, "Header");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Order matters here. Padding(5) sets every side to 5, and the next line then raises
            // only the left side to 10. Swapping the two lines would reset the left side to 5.
            view.Css.Padding(5);
            view.Css.Padding.Left = 10;
            view.Css.Margin.Bottom = 0;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"BaseModal #Header #IconImage")]
    [CssBody(@"margin-left: 10px;")]
    class BaseModalHeaderIconImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This is the same Header-then-BaseModal chain as the title rule. Only the left margin
            // is set, which spaces the icon away from the header edge.
            view = CssEngine.FindParentById(view, "Header");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Left = 10;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"BaseModal #BottomButtons")]
    [CssBody(@"padding: 15px 15px;")]
    class BaseModalBottomButtonsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.BaseModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Padding(vertical: 15, horizontal: 15) gives 15 on every side, the same result as
            // Padding(15).
            view.Css.Padding(vertical: 15, horizontal: 15);
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"GoalPopup #Panel")]
    [CssBody(@"padding: 10px 5px;")]
    class GoalPopupPanelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Following 'padding: 10px 5px', the vertical value 10 goes to the top and bottom and
            // the horizontal value 5 goes to the left and right.
            view.Css.Padding(vertical: 10, horizontal: 5);
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"GoalPopup #Panel #Header")]
    [CssBody(@"margin-bottom: 0;")]
    class GoalPopupPanelHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Panel is searched for first and the GoalPopup search starts from that Panel, so
            // the chain requires the Panel to be nested inside a GoalPopup.
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 0;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"GoalPopup #Panel #DailyTarget")]
    [CssBody(@"margin-left: 20px; margin-bottom: 20px;")]
    class GoalPopupPanelDailyTargetCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Only the left and bottom margins are set, to 20 each, leaving the top and right
            // margins to other rules.
            view.Css.Margin.Left = 20;
            view.Css.Margin.Bottom = 20;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:37", @"GoalPopup #Panel MyProgress #ProgressTitle")]
    [CssBody(@"display: none;")]
    class GoalPopupPanelMyProgressProgressTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Three nested lookups run from inner to outer: first a MyProgress, then a Panel above
            // it, then a GoalPopup above that. Failing at any step rejects the view.
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override async Task Apply(View view)
        {
            // 'display: none' is carried out by marking the view ignored. This is the only Apply
            // in the file that awaits, because IgnoredAsync returns a task.
            await view.Css.IgnoredAsync(true);
        }
}

        [EscapeGCop("Auto-generated")]
    [CssSelector("", @"ReviewPlan #Content")]
    [CssBody(@"margin: -30px 15px 10px 15px;")]
    class ReviewPlanContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The top margin of -30 pulls the content up by 30 so it overlaps whatever sits above
            // it. The other three sides follow the CSS order of right, bottom and left.
            view.Css.Margin(top: -30, right: 15, bottom: 10, left: 15);
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"ReviewPlan #Content #Title")]
    [CssBody(@"margin: 0 15px 10px 15px; font-size: 23px; color: #32BDD2; text-align: center;")]
    class ReviewPlanContentTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view must be under a Content ancestor, and that Content must in turn be under a
            // ReviewPlan.
            view = CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The font size is 23, the text is blue and centred, and there is no top margin, so
            // the title starts right where the pulled-up content begins.
            view.Css.Font.Size = 23;
            view.Css.Margin(top: 0, right: 15, bottom: 10, left: 15);
            view.Css.TextColor = "#32BDD2";
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #Content #Message")]
    [CssBody(@"font-size: 17px; text-align: center;")]
    class ReviewPlanContentMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 17;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #BottomButtons")]
    [CssBody(@"padding: 0 15px 30px 15px;")]
    class ReviewPlanBottomButtonsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The values follow the CSS order of top, right, bottom and left: no padding at the
            // top, 15 on each side and 30 at the bottom.
            view.Css.Padding(top: 0, right: 15, bottom: 30, left: 15);
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #BottomButtons .title")]
    [CssBody(@"font-size: 16px; color: #32BDD2; text-align: center;")]
    class ReviewPlanBottomButtonsTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This rule is scoped to titles below BottomButtons, which keeps it apart from the
            // Content title rule above.
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16;
            view.Css.TextColor = "#32BDD2";
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #BottomButtons #Buttons Stack Row.radio-group")]
    [CssBody(@"padding: 10px;")]
    class ReviewPlanBottomButtonsButtonsStackRowRadioGroupCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view must itself be a Row with the radio-group class. Four lookups then follow
            // outward in order: Stack, Buttons, BottomButtons and ReviewPlan, each starting from
            // the previous match.
            if (!(view is Zebble.Row) || !HasClass(view, "radio-group")) return false;
            view = CssEngine.FindParentByType<Zebble.Stack>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Buttons");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast relies on the Row check at the start of Matches.
            var view = (Zebble.Row)untypedView;
            view.Css.Padding(10);
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #BottomButtons #Buttons Stack Row.radio-group Canvas")]
    [CssBody(@"width: 20px; height: 20px; border: 1px solid #3A1251; border-radius: 10px; margin: 0 7px; background: transparent;")]
    class ReviewPlanBottomButtonsButtonsStackRowRadioGroupCanvasCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This hand-written loop starts at the parent, so the view itself is never taken as
            // the radio-group Row. It stops at the nearest qualifying ancestor, and returning
            // false at the top of the tree means no such Row exists.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // A Row without radio-group, or a view of another type, is passed over, and the
                // climb carries on upward.
                if (view is Zebble.Row && HasClass(view, "radio-group")) break;
                view = view.parent;
            }

            // From the Row found by the loop, the remaining chain is the same as in the Row rule:
            // Stack, Buttons, BottomButtons, then ReviewPlan.
            view = CssEngine.FindParentByType<Zebble.Stack>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Buttons");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast assumes the matched view is a Canvas.
            var view = (Zebble.Canvas)untypedView;
            view.Css.Height = 20;
            view.Css.Width = 20;
            // There is no vertical margin, and 7 is applied on the left and right, which separates
            // neighbouring radio circles by 14.
            view.Css.Margin(vertical: 0, horizontal: 7);
            // The Border constructor sets width 1 and the colour together, unlike the outline
            // button rule, which sets them in two steps.
            view.Css.Border = new Border(1, "#3A1251");
            // A radius of 10 is half of the 20 by 20 size, which turns the square canvas into a
            // circle.
            view.Css.BorderRadius = 10;
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }

        [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:38", @"ReviewPlan #BottomButtons #Buttons Stack Row.radio-group Canvas:active")]
    [CssBody(@"background: #32BDD2;")]
    class ReviewPlanBottomButtonsButtonsStackRowRadioGroupCanvasActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both the type and the pseudo-state are checked before the ancestor walk. The
            // pseudo-state string must contain 'active' as a whole word.
            if (!(view is Zebble.Canvas) || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "radio-group")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<Zebble.Stack>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Buttons");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Canvas)untypedView;
            // The plain Canvas rule also sets BackgroundColor (to transparent), so the colour an
            // active circle shows depends on this rule's value being the one written last.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
}
