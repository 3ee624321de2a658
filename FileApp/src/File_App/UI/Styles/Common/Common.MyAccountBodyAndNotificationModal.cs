/*
 * Each class below turns one stylesheet selector into code for the Zebble CSS engine: Matches
 * decides whether a view fits the selector and Apply writes fixed values into that view's Css.
 * Matches starts at the candidate view and climbs parent links, finding each ancestor part of the
 * selector from innermost to outermost. Each search starts where the previous one stopped, so the
 * ancestors must be nested in the order the selector names them. The method returns false as soon
 * as a search reaches the top of the tree with nothing found. Apply returns a completed task,
 * except for the ImageView rule, which awaits its one call.
 */
using System;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Styles the #AccountStatus element that has the waiting class when it sits under #HeaderRow,
    /// a UserDetail ContentFrame and a MyAccount page, in that order going outward.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting")]
    [CssBody("background-color: #C1A4D4;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The cheap tests on the view itself run first, so a view with another id or without
            // the waiting class is rejected before any walk up the tree.
            if (view.Id != "AccountStatus" || !HasClass(view, "waiting")) return false;

            // The HeaderRow found here is where the next search starts, so the UserDetail frame
            // must enclose this row and not sit beside it.
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view is null) return false;

            // Moving to the parent before the loop means the frame must be a true ancestor of
            // HeaderRow; HeaderRow itself is never tested as the frame.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // Type and class must both hold on the same view. A ContentFrame without
                // UserDetail is passed over and the climb goes on, so an outer UserDetail frame
                // can still satisfy the rule.
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            // The MyAccount page can be any number of levels above the frame; null here means the
            // view is not on that page.
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // A single property assignment needs no awaiting, so the already completed task is
            // returned.
            view.Css.BackgroundColor = "#C1A4D4";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Targets ImageView descendants of the waiting status; display: block is expressed as making
    /// the view not ignored.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:85", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting ImageView")]
    [CssBody("display: block;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusWaitingImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Starting at the parent means the waiting AccountStatus must be an ancestor of the
            // candidate, at any depth, and the candidate itself is never taken for it.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // Id and class are tested together on one ancestor. For example, an AccountStatus
                // without waiting is skipped and the climb continues, so a waiting AccountStatus
                // further up can still match.
                if (view.Id == "AccountStatus" && HasClass(view, "waiting")) break;
                view = view.parent;
            }

            // From here on the chain is the same as in the AccountStatus rule above: HeaderRow,
            // then a UserDetail ContentFrame, then the MyAccount page.
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view is null) return false;

            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override async Task Apply(View untypedView)
        {
            // IgnoredAsync(false) returns a task, which is why this Apply is async and awaits,
            // unlike its neighbours that return Task.CompletedTask.
            await ((ImageView)untypedView).Css.IgnoredAsync(false);        }
    }

    /// <summary>
    /// Gives text inside the waiting status its dark color; the ancestor test repeats the ImageView
    /// rule step for step.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting TextView")]
    [CssBody("color: #3A1251;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusWaitingTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The ancestor search skips the candidate itself, as in the ImageView rule.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "waiting")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view is null) return false;

            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        /// <summary>
        /// TextColor is set through the TextView's Css, so the untyped view is cast first.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            ((TextView)untypedView).Css.TextColor = "#3A1251";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Badge style for #LevelText inside a UserDetail frame on the MyAccount page: text fits its
    /// content and sits in a rounded outlined box.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount ContentFrame.UserDetail #LevelText")]
    [CssBody("width: calc(\"Content\"); color: #3A1251; font-size: 11px; font-family: \"Poppins-Light.otf#Poppins\"; margin-bottom: 10px; border: 1px solid #3A1251; padding: 3px 10px 1px 10px; border-radius: 10px;")]
    class MyAccountContentFrameUserDetailLevelTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The climb starts at the parent, so the UserDetail frame found is always an ancestor
            // of the view, never the view itself.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            // The page search starts from the frame, so the page must enclose that frame.
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // calc("Content") becomes the Content auto strategy, so the width follows the text
            // instead of a fixed number.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 11f;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            // The CSS shorthand 3px 10px 1px 10px lists top, right, bottom, left; the named
            // arguments give the same result: top 3, right 10, bottom 1, left 10.
            view.Css.Padding(@top: 3, left: 10, bottom: 1, right: 10);
            view.Css.Margin.Bottom = 10;
            view.Css.TextColor = "#3A1251";
            // The border shorthand 1px solid #3A1251 becomes a width of 1 and a color; solid has
            // no separate setting here.
            view.Css.Border = new Border(1, "#3A1251");
            // A radius of 10 on a box of about 11px text plus 4px of vertical padding gives nearly
            // round ends.
            view.Css.BorderRadius = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Name heading in the user detail area, same ancestor chain as the LevelText rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:87", @"MyAccount ContentFrame.UserDetail #NameText")]
    [CssBody("width: calc(\"Content\"); font-size: 18px; font-family: \"Poppins-SemiBold.otf#Poppins\"; color: #3A1251;")]
    class MyAccountContentFrameUserDetailNameTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Content width lets the name take only the space its text needs.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 18f;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.TextColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Small info icon shown next to the estimated knowledge text inside the UserDetail frame.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount ContentFrame.UserDetail #EstimatedKnowledgeIcon")]
    [CssBody("padding: 3px; padding-top: 1px; width: 20px; height: 20px; margin-left: 3px; background-image: url(\"images/icons/PurpleInfo.png\");")]
    class MyAccountContentFrameUserDetailEstimatedKnowledgeIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 20;
            view.Css.Width = 20;
            // Padding(3) sets all four sides to 3, then Top is overwritten with 1, as padding then
            // padding-top do in the CSS. Swapping the two lines would leave the top at 3.
            view.Css.Padding(3);
            view.Css.Padding.Top = 1;
            view.Css.Margin.Left = 3;
            // The image path is the url() value with the url wrapper and quotes removed.
            view.Css.BackgroundImagePath = "images/icons/PurpleInfo.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pads the #Body element; the child combinator &gt; means Body's direct parent must be
    /// #BodyScroller.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount #BodyScroller > #Body")]
    [CssBody("padding: 20px;")]
    class MyAccountBodyScrollerBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A single parent step, not a loop, because > allows only a direct parent.
            view = view.parent;
            if (view is null) return false;
            // A missing or other id on the direct parent rules the view out; there is no further
            // climb.
            if (view.Id != "BodyScroller") return false;

            // The page may be any number of levels above BodyScroller.
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Padding(20) puts 20 on every side, as padding: 20px does.
            view.Css.Padding(20);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Base look of the user avatar in the account body: an 80 by 80 square with a dark 4px frame.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:89", @"MyAccount #BodyScroller > #Body UserImage")]
    [CssBody("text-align: left; width: 80px; height: 80px; border: 4px solid #333333; background-color: #333333; border-radius: 2px; margin-left: 25px; margin-top: 5px;")]
    class MyAccountBodyScrollerBodyUserImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the single Body returned here is then checked for a BodyScroller parent; no
            // other Body further up is tried.
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast gives access to the UserImage's own Css before the properties are set.
            var view = ((global::UI.Modules.UserImage)untypedView);
            view.Css.Height = 80;
            view.Css.Width = 80;
            view.Css.Margin.Left = 25;
            view.Css.Margin.Top = 5;
            view.Css.TextAlignment = Alignment.Left;
            // Border(4, "#333333") carries both the width and the color from border: 4px solid
            // #333333.
            view.Css.Border = new Border(4, "#333333");
            view.Css.BackgroundColor = "#333333";
            view.Css.BorderRadius = 2;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The pro, standard, basic and waiting variants change only Border.Color, so the border width
    /// comes from whatever Border was assigned to the image elsewhere.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount #BodyScroller > #Body UserImage.pro")]
    [CssBody("border-color: #641C93;")]
    class MyAccountBodyScrollerBodyUserImageProCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Type and class are checked on the candidate first, so only pro UserImage views go on
            // to the ancestor test.
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "pro")) return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            ((global::UI.Modules.UserImage)untypedView).Css.Border.Color = "#641C93";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same shape as the pro rule, matching the standard class and using a mid purple border.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount #BodyScroller > #Body UserImage.standard")]
    [CssBody("border-color: #8349A9;")]
    class MyAccountBodyScrollerBodyUserImageStandardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only UserImage views with the standard class get past this line.
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "standard")) return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            ((global::UI.Modules.UserImage)untypedView).Css.Border.Color = "#8349A9";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same shape as the pro rule, for the basic class with a light purple border.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:91", @"MyAccount #BodyScroller > #Body UserImage.basic")]
    [CssBody("border-color: #C1A4D4;")]
    class MyAccountBodyScrollerBodyUserImageBasicCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "basic")) return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            ((global::UI.Modules.UserImage)untypedView).Css.Border.Color = "#C1A4D4";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same shape as the pro rule, for the waiting class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"MyAccount #BodyScroller > #Body UserImage.waiting")]
    [CssBody("border-color: C4B8CB;")]
    class MyAccountBodyScrollerBodyUserImageWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "waiting")) return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            ((global::UI.Modules.UserImage)untypedView).Css.Border.Color = "C4B8CB";            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Width for the #UserImage selector; its ancestor test is the same Body, BodyScroller,
    /// MyAccount chain as the rules above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount #BodyScroller > #Body #UserImage")]
    [CssBody("width: 110px;")]
    class MyAccountBodyScrollerBodyUserImage_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // 110 replaces any width set earlier for this view.
            view.Css.Width = 110;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives content frames in the account body a z-index of -1, so views with a higher ZIndex are
    /// drawn over them.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:93", @"MyAccount #BodyScroller > #Body ContentFrame")]
    [CssBody("z-index: -1;")]
    class MyAccountBodyScrollerBodyContentFrameCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            ((ContentFrame)untypedView).Css.ZIndex = -1;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Round boxes in the body get vertical padding and no margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount #BodyScroller > #Body .round-box")]
    [CssBody("padding: 15px 0; margin: 0px;")]
    class MyAccountBodyScrollerBodyRoundBoxCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // This expresses padding: 15px 0, that is 15 above and below and 0 on the left and
            // right.
            view.Css.Padding(null, 0, 15);
            // margin: 0px becomes a zero margin on all four sides.
            view.Css.Margin(@all: 0);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Spacing for header rows: no side margins, 10 above the row and 6 of inner space below it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount #BodyScroller > #Body .header-row")]
    [CssBody("margin: 0px; padding-bottom: 6px; margin-top: 10px;")]
    class MyAccountBodyScrollerBodyHeaderRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Padding.Bottom does not touch the margin, so its place in this sequence does not
            // matter.
            view.Css.Padding.Bottom = 6;
            view.Css.Margin(@all: 0);
            // Margin.Top must come after Margin(all: 0), matching margin: 0 followed by
            // margin-top: 10px; the other order would reset the top back to 0.
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Large left-aligned titles for TextViews with the header-title class in the account body.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:95", @"MyAccount #BodyScroller > #Body TextView.header-title")]
    [CssBody("font-size: 18pt; text-align: left; margin-left: 15px; height: 40px;")]
    class MyAccountBodyScrollerBodyTextViewHeaderTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both the TextView type and the header-title class are required before the ancestor
            // search runs.
            if (!(view is TextView) || !HasClass(view, "header-title")) return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.Height = 40;
            // 18pt in the stylesheet becomes a font size of 18; the unit is not converted.
            view.Css.Font.Size = 18f;
            view.Css.Margin.Left = 15;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fixed 30 by 30 box for next-arrow elements, pushed 5 down and kept 10 from the right edge.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount #BodyScroller > #Body .next-arrow")]
    [CssBody("width: 30px; height: 30px; margin-top: 5px; margin-right: 10px;")]
    class MyAccountBodyScrollerBodyNextArrowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;

            view = view.parent;
            if (view is null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 30;
            view.Css.Margin.Top = 5;
            view.Css.Margin.Right = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Places the notification modal over the whole screen: absolute at the top-left corner, as
    /// tall as the root view, and high in z-order.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"NotificationModal")]
    [CssBody("z-index: 100; height: calc(\"View.Root.Height, rh => rh\"); position: absolute; top: 0; left: 0;")]
    class NotificationModalCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The selector has no ancestor parts, so there is no tree to walk and Matches returns
            // true at once.
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.NotificationModal)untypedView);
            // The height is bound to View.Root.Height through the mapping rh => rh, which returns
            // its input unchanged, so a root 800 high gives a modal 800 high.
            view.Css.Height = new Length.BindingLengthRequest(View.Root.Height, rh => rh);
            // A ZIndex of 100 puts the modal above views with a lower ZIndex, such as the -1
            // content frames styled earlier.
            view.Css.ZIndex = 100;
            // Absolute positioning with X and Y at 0 pins the modal to the top-left of its
            // container instead of laying it out after the views before it.
            view.Css.Absolute = true;
            view.Css.Y = 0;
            view.Css.X = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The #Backdrop inside a notification modal fills the modal as an absolute layer.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:97", @"NotificationModal #Backdrop")]
    [CssBody("width: 100%; height: 100%; position: absolute;")]
    class NotificationModalBackdropCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The NotificationModal may be any number of levels above the backdrop.
            view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // 100 percent in both directions together with absolute positioning makes the backdrop
            // cover the whole area of its container without pushing other views aside.
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;
            return Task.CompletedTask;
        }
    }
}
