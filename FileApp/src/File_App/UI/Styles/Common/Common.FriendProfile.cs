/*
 * Styles views on the FriendProfile page through a set of CSS rule classes, each pairing a Matches
 * test for its selector with an Apply method that writes the declared CSS body into the view's Css
 * settings in code. Matches climbs the view's ancestors one selector part at a time, innermost
 * first. Each search starts from the ancestor found by the step before, so the parts must be
 * nested in selector order. Every Matches ends by requiring a FriendProfile page above the view.
 * Where the selector names a view type, Apply casts the view to it, so Apply relies on being
 * called only for views Matches accepted; every Apply finishes synchronously and returns a
 * completed task.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using UI.Pages;
using File_App.UI.Views;

namespace File_App.UI.Styles.Common
{
    using View = Zebble.View;

    /// <summary>
    /// Selector FriendProfile .user-detail .header-row #OverallTextView; the CssBody text is the
    /// declaration that Apply turns into property assignments, so the two must be kept in step when
    /// either changes.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .user-detail .header-row #OverallTextView"), CssBody("text-align: left; font-size: 13px; color: #755985; padding: 0px 5px 5px 0px;")]
    internal class FriendProfileUserDetailHeaderRowOverallTextViewCssRule : CssRule
    {
        /// <summary>
        /// Works right to left through the selector: first a header-row ancestor, then a
        /// user-detail ancestor above that, then the FriendProfile page above both; any step that
        /// finds nothing returns false at once.
        /// </summary>
        public override bool Matches(View view)
        {
            // The later searches start from the view returned here, not from the original view, so
            // a user-detail class sitting below the header-row would not satisfy the next step.
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            // The last step needs no null check of its own, since its result decides the outcome
            // directly.
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            {
                view.Css.Font.Size = 13f;
                // CSS shorthand 0px 5px 5px 0px runs top, right, bottom, left, giving top 0, right
                // 5, bottom 5, left 0; the named arguments here list left first, so the values are
                // reordered rather than copied in sequence.
                view.Css.Padding(left: 0f, top: 0f, right: 5, bottom: 5);
                view.Css.TextAlignment = Alignment.Left;
                view.Css.TextColor = "#755985";
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same ancestor chain as the rule above; Apply sets a 9px font with left alignment and colour
    /// #595959, leaving padding untouched.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row .you-know"), CssBody("text-align: left; font-size: 9px; color: #595959;")]
    internal class FriendProfileUserDetailHeaderRowYouKnowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View view)
        {
            {
                view.Css.Font.Size = 9f;
                view.Css.TextAlignment = Alignment.Left;
                view.Css.TextColor = "#595959";
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Besides colours and sizes, the CSS body carries a Text declaration, so this rule also sets
    /// the label the button shows.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:177", "FriendProfile .user-detail .header-row Button"), CssBody("width: 80px; font-size: 12px; padding: 5px; background-color: #3A1251; border-radius: 5px; color: white; Text: \"Follow\";")]
    internal class FriendProfileUserDetailHeaderRowButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            // The cast to Button gives access to the Text property set below.
            var view = (Zebble.Button)untypedView;
            {
                view.Css.Width = 80;
                view.Css.Font.Size = 12f;
                view.Css.Padding(all: 5f);
                view.Css.BackgroundColor = "#3A1251";
                view.Css.BorderRadius = 5;
                view.Css.TextColor = Colors.White;
                // Perform runs the lambda against the button, setting its Text to Follow, the
                // value from the CSS body's Text declaration.
                view.Perform(x => x.Text = "Follow");
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Variant of the Button rule for the :active pseudo state: it sets the colours #EFF2F8 and
    /// #3A1251 and the label Following.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .user-detail .header-row Button:active"), CssBody("background-color: #EFF2F8; color: #3A1251; Text: \"Following\";")]
    internal class FriendProfileUserDetailHeaderRowButtonActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The pseudo-class is tested on the view itself before any ancestor search, so a view
            // that is not a Button, or whose PseudoCssState lacks the whole word active, is
            // rejected without climbing the tree.
            if (view is not Zebble.Button || !view.PseudoCssState.ContainsWholeWord("active", true))
            {
                return false;
            }

            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Button)untypedView;
            view.Css.BackgroundColor = "#EFF2F8";
            view.Css.TextColor = "#3A1251";
            // As in the plain Button rule, the label comes from the Text declaration in the CSS
            // body.
            view.Perform(x => x.Text = "Following");
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Targets MyWordsBox views in the header row and sets only their spacing.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row MyWordsBox"), CssBody("padding: 10px; padding-bottom: 0; margin-top: 15px;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (MyWordsBox)untypedView;
            {
                // Order matters: the all-sides padding of 10 is set first and the bottom is then
                // cleared, giving top 10, right 10, left 10, bottom 0, as padding: 10px followed
                // by padding-bottom: 0 does in CSS; swapping the two lines would leave the bottom
                // at 10.
                view.Css.Padding(all: 10);
                view.Css.Padding.Bottom = 0;
                view.Css.Margin.Top = 15;
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Selector adds a MyWordsBox between the header row and the #CircleNumberWrapper view; Apply
    /// centres text with Alignment.Middle and adds a bottom margin of 5.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:179", "FriendProfile .user-detail .header-row MyWordsBox #CircleNumberWrapper"), CssBody("text-align: center; margin-bottom: 5px;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxCircleNumberWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Here the search begins with the nearest MyWordsBox ancestor, and the header-row
            // search continues from that box, so the box must lie inside the header row.
            view = CssEngine.FindParentByType<MyWordsBox>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View view)
        {
            { view.Css.Margin.Bottom = 5; view.Css.TextAlignment = Alignment.Middle; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Sizes the #CircleIcon view to 12 by 12 with a corner radius of 0.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .user-detail .header-row MyWordsBox #CircleIcon"), CssBody("width: 12px; height: 12px; border-radius: 0px; margin: 1px 5px 1px 0;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxCircleIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyWordsBox>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        /// <summary>
        /// Margin shorthand 1px 5px 1px 0 is top 1, right 5, bottom 1, left 0, reordered into
        /// left-first named arguments.
        /// </summary>
        public override Task Apply(View view)
        {
            { view.Css.Width = 12; view.Css.Height = 12; view.Css.Margin(left: 0, top: 1, right: 5, bottom: 1); view.Css.BorderRadius = 0; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies to TextView children of a MyWordsBox; vertical-align: middle from the CSS body is
    /// carried out as TextAlignment Middle.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row MyWordsBox TextView"), CssBody("vertical-align: middle; font-size: 13px; font-family: \"Poppins-Light.otf#Poppins\";")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyWordsBox>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            // The cast to TextView precedes setting Font.Name, whose value is copied unchanged
            // from the font-family in the body.
            var view = (Zebble.TextView)untypedView;
            {
                view.Css.Font.Size = 13f;
                view.Css.Font.Name = "Poppins-Light.otf#Poppins";
                view.Css.TextAlignment = Alignment.Middle;
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Narrower than the TextView rule above: the view must also be a TextView with Id NumberText,
    /// so such a view meets both rules' Matches.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:181", "FriendProfile .user-detail .header-row MyWordsBox TextView#NumberText"), CssBody("color: #191919; width: calc(\"Content\");")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxTextViewNumberTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Type and Id checks on the view itself come first, so most views fail without walking
            // any ancestors.
            if (view is not Zebble.TextView || view.Id != "NumberText")
            {
                return false;
            }

            view = CssEngine.FindParentByType<MyWordsBox>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            // calc("Content") in the CSS body becomes the Content auto-size strategy, so the width
            // follows the content rather than a fixed number.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.TextColor = "#191919";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same structure as the NumberText rule, keyed on Id NameText, setting only the text colour.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .user-detail .header-row MyWordsBox TextView#NameText"), CssBody("color: #755985;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxTextViewNameTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view is not Zebble.TextView || view.Id != "NameText")
            {
                return false;
            }

            view = CssEngine.FindParentByType<MyWordsBox>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Colours the #CircleIcon inside the MyWordsBox whose Id is Knew; the sibling rules for Due
    /// and ToStart differ only in the Id and the colour.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row MyWordsBox#Knew #CircleIcon"), CssBody("background-color: #32BDD2;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxKnewCircleIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The box search is written out by hand because it needs both a type and an Id test;
            // it starts at the parent, so the view itself is never taken as the box.
            view = view.parent;
            while (view is not null)
            {
                // Stops at the first ancestor that is a MyWordsBox with Id Knew; a MyWordsBox with
                // another Id is passed over and the climb goes on.
                if (view is MyWordsBox && view.Id == "Knew") break;
                view = view.parent;
            }
            // Reaching the root without such a box leaves view null, which ends the match.
            if (view is null) return false;
            // The header-row search then continues from the Knew box, not from the icon.
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            { view.Css.BackgroundColor = "#32BDD2"; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Like the Knew rule, but for the box with Id Due and background #D692FA.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:183", "FriendProfile .user-detail .header-row MyWordsBox#Due #CircleIcon"), CssBody("background-color: #D692FA;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxDueCircleIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same hand-written ancestor climb as the Knew rule, here stopping at a MyWordsBox
            // with Id Due.
            view = view.parent;
            while (view is not null)
            {
                if (view is MyWordsBox && view.Id == "Due") break;
                view = view.parent;
            }
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            { view.Css.BackgroundColor = "#D692FA"; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Like the Knew rule, but for the box with Id ToStart and background #AE24F6.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .user-detail .header-row MyWordsBox#ToStart #CircleIcon"), CssBody("background-color: #AE24F6;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxToStartCircleIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same hand-written ancestor climb, here stopping at a MyWordsBox with Id ToStart.
            view = view.parent;
            while (view is not null)
            {
                if (view is MyWordsBox && view.Id == "ToStart") break;
                view = view.parent;
            }
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            { view.Css.BackgroundColor = "#AE24F6"; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Draws a 1px left border, colour #595959, on the Due box itself; the ToStart rule below
    /// applies the same border, while the Knew box gets none from the rules here.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row MyWordsBox#Due"), CssBody("border-left: solid 1px #595959;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxDueCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both type and Id are checked on the view itself, not on an ancestor, since the
            // selector's last part is MyWordsBox#Due.
            if (view is not MyWordsBox || view.Id != "Due")
            {
                return false;
            }

            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (MyWordsBox)untypedView;
            {
                // Only Left is set on the new Border, so the border-left declaration becomes a
                // left width of 1 with the given colour; the solid style has no separate setting
                // here.
                view.Css.Border = new Border { Left = 1, Color = "#595959" };
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same left border as the Due rule, for the box with Id ToStart.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row MyWordsBox#ToStart"), CssBody("border-left: solid 1px #595959;")]
    internal class FriendProfileUserDetailHeaderRowMyWordsBoxToStartCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view is not MyWordsBox || view.Id != "ToStart")
            {
                return false;
            }

            view = CssEngine.FindParentByCssClass(view, "header-row");
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "user-detail");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (MyWordsBox)untypedView;
            {
                view.Css.Border = new Border { Left = 1, Color = "#595959" };
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Selector FriendProfile .subject; Matches needs a FriendProfile page above the view, and
    /// Apply sets a 16px left-aligned font, zero padding and side margins.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:185", "FriendProfile .subject"), CssBody("font-size: 16px; text-align: left; padding: 0px; margin: 0px 20px 0px 20px;")]
    internal class FriendProfileSubjectCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            {
                view.Css.Font.Size = 16f;
                view.Css.Padding(all: 0f);
                // margin: 0px 20px 0px 20px reads top 0, right 20, bottom 0, left 20, so only the
                // sides get 20.
                view.Css.Margin(left: 20f, top: 0f, right: 20f, bottom: 0f);
                view.Css.TextAlignment = Alignment.Left;
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for .includer inside the page: spacing only, no colours or fonts.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("", "FriendProfile .includer"), CssBody("margin: 5px 20px 25px 20px; padding: 10px 10px 20px 10px;")]
    internal class FriendProfileIncluderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        /// <summary>
        /// Padding 10px 10px 20px 10px gives top 10, right 10, bottom 20, left 10; margin 5px 20px
        /// 25px 20px gives top 5, right 20, bottom 25, left 20; each is reordered into left-first
        /// named arguments.
        /// </summary>
        public override Task Apply(View view)
        {
            { view.Css.Padding(left: 10f, top: 10, right: 10, bottom: 20); view.Css.Margin(left: 20f, top: 5, right: 20, bottom: 25); }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Sets only the bottom margin, to 0, leaving the other margins as they were.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .word-challenge"), CssBody("margin-bottom: 0;")]
    internal class FriendProfileWordChallengeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View view)
        {
            { view.Css.Margin.Bottom = 0; }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Avatar rule for the word challenge area; the next rule gives UserAvatar the same border.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector("App.UI/Styles/Templates/Menu.scss:187", "FriendProfile .word-challenge FriendAvatar"), CssBody("border: 3px solid #C1A4D4;")]
    internal class FriendProfileWordChallengeFriendAvatarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only one class step sits between the view and the page, so a word-challenge ancestor
            // anywhere below the FriendProfile page is enough.
            view = CssEngine.FindParentByCssClass(view, "word-challenge");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (FriendAvatar)untypedView;
            {
                // The two-argument Border constructor is built from the border: 3px solid #C1A4D4
                // shorthand, with width 3 and that colour, unlike the Left-only borders above
                // built with an object initializer.
                view.Css.Border = new Border(3, "#C1A4D4");
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Matches the FriendAvatar rule step for step; Apply casts to UserAvatar instead and sets the
    /// same border.
    /// </summary>
    [EscapeGCop("Auto-generated"), CssSelector(@"App.UI/Styles/Templates/Menu.scss:187", "FriendProfile .word-challenge UserAvatar"), CssBody("border: 3px solid #C1A4D4;")]
    internal class FriendProfileWordChallengeUserAvatarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "word-challenge");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);

            return view is not null;
        }

        public override Task Apply(View untypedView)
        {
            var view = (UserAvatar)untypedView;
            {
                view.Css.Border = new Border(3, "#C1A4D4");
            }
            return Task.CompletedTask;
        }
    }
}
