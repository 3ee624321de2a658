/*
 * Style rules for two pages, EarnHearts and EarnHeartsOtherOptions, written as CssRule subclasses
 * that each pair a Matches test with an Apply step. Matches walks up from the given view through
 * its ancestors, usually looking first for a view named in the middle of the selector (an option
 * class, a Pro or Share id, a BodyScroller parent) and then, starting from that view, for the page
 * type. Rules with a pseudo state also read the view's PseudoCssState before climbing. Apply
 * writes fixed lengths, fonts, colors and image paths onto view.Css and returns an already
 * completed task, so no asynchronous work happens. The classes hold no fields and share no state,
 * so each rule can be evaluated on its own for any view.
 */
using File_App;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Matching here depends only on an EarnHearts page being found among the view's ancestors; a
    /// null from that search is the single way to reject a view.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:61", @"EarnHearts #Title")]
    [CssBody(@"font-size: 24px; text-align: center; font-family: ""Poppins-Bold.otf#Poppins"";")]
    internal class EarnHeartsTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // A 24 size with Alignment.Middle gives the centred bold heading that the text-align
            // in the selector body describes.
            view.Css.Font.Size = 24;
            view.Css.Font.Name = "Poppins-Bold.otf#Poppins";
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHearts .description")]
    [CssBody(@"text-align: center; font-size: 14px; padding: 17px 0 12px 0; font-family: ""Poppins-SemiBold.otf#Poppins"";")]
    internal class EarnHeartsDescriptionCssRule : CssRule
    {
        /// <summary>
        /// Like the title rule, this test succeeds for any view that has an EarnHearts ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 14;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            // The named arguments give 17 on top and 12 on the bottom with zero left and right, so
            // only vertical space is added around the description text.
            view.Css.Padding(top: 17, right: 0, bottom: 12, left: 0);
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// This is the base look of each option card on the EarnHearts page: white, fully opaque,
    /// padded 11 on every side and spaced 5 below the card that follows. The :disable rule further
    /// down changes this background and lowers the opacity to 0.6.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:59", @"EarnHearts .option")]
    [CssBody(@"background-color: #FFFFFF; padding: 11px; margin-bottom: 5px; opacity: 1;")]
    internal class EarnHeartsOptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(all: 11);
            view.Css.Margin.Bottom = 5;
            view.Css.BackgroundColor = "#FFFFFF";
            // Opacity is set to 1 here, which is the value the disable rule's 0.6 differs from.
            view.Css.Opacity = 1;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:64", @"EarnHearts .option TextView")]
    [CssBody(@"text-align: center;")]
    internal class EarnHeartsOptionTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The option ancestor is found first, and the page search then starts from that
            // option, so an EarnHearts page has to enclose the option itself and not just the
            // view.
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Apply needs a TextView. A view of any other type that reaches this cast throws
            // InvalidCastException.
            var castView = (TextView)view;
            castView.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHearts .option .icon")]
    [CssBody(@"width: 120px; height: 120px;")]
    internal class EarnHeartsOptionIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same two-step climb as the text rule: first the nearest option ancestor, then an
            // EarnHearts page above it.
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Setting both sides to 120 gives the icon a square box.
            view.Css.Height = 120;
            view.Css.Width = 120;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:59", @"EarnHearts .option .option-header")]
    [CssBody(@"font-size: 16px; font-family: ""Poppins-SemiBold.otf#Poppins"";")]
    internal class EarnHeartsOptionOptionHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only size and font family are set. Text color is left to other rules, unlike the
            // description rule below, which sets #755985.
            view.Css.Font.Size = 16;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:66", @"EarnHearts .option .option-description")]
    [CssBody(@"color: #755985; font-size: 13px; margin-top: 3px;")]
    internal class EarnHeartsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The 3 top margin puts a small gap between the description and the header above it.
            view.Css.Font.Size = 13;
            view.Css.Margin.Top = 3;
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHearts .option .pointlabel")]
    [CssBody(@"width: 35px; X: calc(""view.Parent.Width, view.Width, (pw, ww) => pw - ww - 1.5F"");")]
    internal class EarnHeartsOptionPointlabelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 35;
            // X is produced by the lambda from the parent's width (pw) and this view's width (ww).
            // The width is set to 35 on the line above, so with a parent 300 wide X = 300 - 35 -
            // 1.5 = 263.5, which places the label 1.5 in from the parent's right edge.
            view.Css.X = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, ww) => pw - ww - 1.5F);
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:59", @"EarnHearts .option .heart")]
    [CssBody(@"width: 15px; height: 15px; background-image: url(""Images/Icons/heart.png"");")]
    internal class EarnHeartsOptionHeartCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The heart is a square 15 box whose picture comes from the background image. The
            // disabled-heart rule further down replaces only the image path.
            view.Css.Height = 15;
            view.Css.Width = 15;
            view.Css.BackgroundImagePath = "Images/Icons/heart.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/_Buttons.scss:67", @"EarnHearts .option .point")]
    [CssBody(@"width: 20px; font-size: 13px; color: #FA1E64;")]
    internal class EarnHeartsOptionPointCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // A fixed width of 20 keeps the point number's box the same size whatever digits it
            // shows. The colour #FA1E64 marks the value.
            view.Css.Width = 20;
            view.Css.Font.Size = 13;
            view.Css.TextColor = "#FA1E64";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHearts .option .point:infinite")]
    [CssBody(@"font-size: 20px;")]
    internal class EarnHeartsOptionPointInfiniteCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view has to carry the point class itself and have infinite among its
            // pseudo-state words, compared case-sensitively. Because of the `!= true` comparison,
            // a null PseudoCssState counts as no match instead of throwing.
            if (!CssRule.HasClass(view, @"point") || view.PseudoCssState?.ContainsWholeWord(@"infinite", caseSensitive: true) != true) return false;
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only the font size changes here. The width and colour from the plain point rule are
            // not touched by this Apply.
            view.Css.Font.Size = 20;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:47", @"EarnHearts .option:disable")]
    [CssBody(@"background-color: #D9DDED; opacity: 0.6;")]
    internal class EarnHeartsOptionDisableCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the descendant rules, the option class and the disable state are tested on
            // the view itself, so this rule styles the disabled card and not its contents.
            if (!CssRule.HasClass(view, @"option") || view.PseudoCssState?.ContainsWholeWord(@"disable", caseSensitive: true) != true) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#D9DDED";
            // 0.6f takes the place of the 1 set by the base option rule, fading the whole card
            // along with its children.
            view.Css.Opacity = 0.6f;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:50", @"EarnHearts .option:disable .heart")]
    [CssBody(@"background-image: url(""Images/Icons/black/disabled-heart.png"");")]
    internal class EarnHeartsOptionDisableHeartCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search starts at the parent, so the view has to lie inside a disabled option; an
            // option view is not matched by its own state. The loop stops at the nearest ancestor
            // that has both the option class and the disable state, and it ends with null above
            // the root if there is none.
            view = view.parent;
            while (view is not null)
            {
                if (CssRule.HasClass(view, @"option") && view.PseudoCssState?.ContainsWholeWord(@"disable", caseSensitive: true) == true) break;
                view = view.parent;
            }
            if (view == null) return false;
            // The page search begins from the disabled option that was found, so the EarnHearts
            // page has to enclose that option.
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only the image path changes, so the 15 by 15 size from the normal heart rule is not
            // altered here.
            view.Css.BackgroundImagePath = "Images/Icons/black/disabled-heart.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:52", @"EarnHearts .option:disable TextView")]
    [CssBody(@"color: #3A1251;")]
    internal class EarnHeartsOptionDisableTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This is the same nearest-disabled-option climb as the heart rule above, and it also
            // starts from the parent.
            view = view.parent;
            while (view is not null)
            {
                if (CssRule.HasClass(view, @"option") && view.PseudoCssState?.ContainsWholeWord(@"disable", caseSensitive: true) == true) break;
                view = view.parent;
            }
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Like the other TextView rule, this cast throws InvalidCastException for any view
            // that is not a TextView.
            var castView = (TextView)view;
            castView.Css.TextColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:2", @"EarnHearts #OtherOptions")]
    [CssBody(@"height: 49px; margin-top: 12px; margin-bottom: 30px; font-size: 13px; text-align: center; font-family: ""Poppins-Medium.otf#Poppins""; color: #755985;")]
    internal class EarnHeartsOtherOptionsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Height 49 plus 12 above and 30 below takes up 91 of vertical space for this block.
            view.Css.Height = 49;
            view.Css.Font.Size = 13;
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Margin.Top = 12;
            view.Css.Margin.Bottom = 30;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:3", @"EarnHearts #Pro .icon")]
    [CssBody(@"background-image: url(""Images/Icons/pro.png"");")]
    internal class EarnHeartsProIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Pro id is looked for among the ancestors, so the view only has to sit somewhere
            // inside the Pro container. The page search then goes on from that container.
            view = CssEngine.FindParentById(view, @"Pro");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/pro.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:3", @"EarnHearts #Share .icon")]
    [CssBody(@"background-image: url(""Images/Icons/share.png"");")]
    internal class EarnHeartsShareIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This uses the same pattern as the Pro rule: a Share ancestor, then an EarnHearts
            // page above it.
            view = CssEngine.FindParentById(view, @"Share");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHearts>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/share.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:3", @"EarnHeartsOtherOptions #BodyScroller > Stack#Body")]
    [CssBody(@"padding: 11px 26px;")]
    internal class EarnHeartsOtherOptionsBodyScrollerStackBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view itself has to be a Stack whose Id is exactly Body. The `!=` string
            // comparison is ordinal and case-sensitive.
            if (view is not Stack || view.Id != @"Body") return false;
            // Only the direct parent is checked, which is the meaning of '>' in the selector. If
            // any view sits between Body and BodyScroller, the match fails.
            view = view.parent;
            if (view == null) return false;
            if (view.Id != @"BodyScroller") return false;
            // Here the page type is EarnHeartsOtherOptions, a different page class from the one
            // the earlier rules look for, and it is searched from BodyScroller upward.
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            var castView = (Stack)view;
            // Horizontal 26 goes to left and right and vertical 11 to top and bottom, which
            // matches the shorthand "11px 26px", where the first value is vertical.
            castView.Css.Padding(horizontal: 26, vertical: 11);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// These option cards on the other-options page have 7 padding instead of EarnHearts' 11, plus
    /// rounded 5 corners. Matches accepts any view under that page.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHeartsOtherOptions .option")]
    [CssBody(@"background-color: #FFFFFF; border-radius: 5px; padding: 7px; margin-bottom: 5px; opacity: 1;")]
    internal class EarnHeartsOtherOptionsOptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(all: 7);
            view.Css.Margin.Bottom = 5;
            view.Css.BackgroundColor = "#FFFFFF";
            view.Css.BorderRadius = 5;
            view.Css.Opacity = 1;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:2", @"EarnHeartsOtherOptions .option .icon")]
    [CssBody(@"width: 25px; margin: 2px 7px;")]
    internal class EarnHeartsOtherOptionsOptionIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The option ancestor is searched first, then the EarnHeartsOtherOptions page above
            // it. The same order is used by every descendant rule on this page.
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 25;
            // This mirrors the shorthand "2px 7px": 2 on top and bottom, 7 on left and right. With
            // a width of 25, the icon takes up 39 across.
            view.Css.Margin(horizontal: 7, vertical: 2);
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:4", @"EarnHeartsOtherOptions .option .option-header")]
    [CssBody(@"font-size: 16px; font-family: ""Poppins-SemiBold.otf#Poppins"";")]
    internal class EarnHeartsOtherOptionsOptionOptionHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // These values are the same as the EarnHearts header rule, so headers look alike on
            // both pages.
            view.Css.Font.Size = 16;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"", @"EarnHeartsOtherOptions .option .option-description")]
    [CssBody(@"font-size: 13px; margin-top: 3px;")]
    internal class EarnHeartsOtherOptionsOptionOptionDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Unlike the EarnHearts description rule, this one sets no text colour and no font
            // family.
            view.Css.Font.Size = 13;
            view.Css.Margin.Top = 3;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:7", @"EarnHeartsOtherOptions .option .heart")]
    [CssBody(@"width: 15px; height: 15px; background-image: url(""Images/Icons/heart.png""); margin-top: 10px;")]
    internal class EarnHeartsOtherOptionsOptionHeartCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 15;
            view.Css.Width = 15;
            // The 10 top margin equals the one in the point rule below, so the heart and its
            // number share the same top offset.
            view.Css.Margin.Top = 10;
            view.Css.BackgroundImagePath = "Images/Icons/heart.png";
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:7", @"EarnHeartsOtherOptions .option .point")]
    [CssBody(@"width: 20px; margin-left: 3px; font-size: 13px; margin-top: 10px;")]
    internal class EarnHeartsOtherOptionsOptionPointCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 20;
            view.Css.Font.Size = 13;
            // A 3 left margin separates the number from the heart, and the 20 width keeps the box
            // steady across values.
            view.Css.Margin.Left = 3;
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }

    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Features/GapMap.scss:7", @"EarnHeartsOtherOptions .option .point:infinite")]
    [CssBody(@"font-size: 20px; margin-top: 15px; margin-left: -2px; margin-right: 3px;")]
    internal class EarnHeartsOtherOptionsOptionPointInfiniteCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view needs its own point class and infinite in its pseudo state, compared
            // case-sensitively. A null state makes the match fail instead of throwing.
            if (!CssRule.HasClass(view, @"point") || view.PseudoCssState?.ContainsWholeWord(@"infinite", caseSensitive: true) != true) return false;
            view = CssEngine.FindParentByCssClass(view, @"option");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Compared with the plain point rule, the font goes from 13 to 20 and the top margin
            // from 10 to 15. The left margin drops from 3 to -2, which moves the view 2 left of
            // where a zero margin would place it, and a right margin of 3 is added.
            view.Css.Font.Size = 20;
            view.Css.Margin.Top = 15;
            view.Css.Margin.Left = -2;
            view.Css.Margin.Right = 3;
            return Task.CompletedTask;
        }
    }
}
