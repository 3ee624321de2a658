/*
 * Styles views inside the PromotePopup, MyReferrals, FuturePro and FutureProPopup pages with rules
 * generated from Styles\Common.css. Each class pairs a CssSelector and CssBody with two overrides.
 * Matches decides from the view's own CSS classes and its ancestors whether the rule applies.
 * Apply copies the body's values into view.Css and returns an already completed task, since none
 * of the work is asynchronous. In Matches, each CssEngine lookup starts from the ancestor the
 * previous lookup found, so the selector's nesting is checked from the inside out, and any null
 * result ends the match with false.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    using global::UI.Pages;

    /// <summary>
    /// Font size for TextViews with the "intro" class placed under the #StepIntro element of a
    /// PromotePopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup #StepIntro TextView.intro")]
    [CssBody(@"font-size: 18px;")]
    class PromotePopupStepIntroTextViewIntroCssRule : CssRule
    {
        /// <summary>
        /// Checks run from the view itself outward: its type, then its class, then the #StepIntro
        /// ancestor, then the PromotePopup above that. Each step can fail early with false.
        /// </summary>
        public override bool Matches(View view)
        {
            // This type test is what lets Apply cast to TextView without a further check.
            if (!(view is TextView)) return false;
            if (!HasClass(view, @"intro")) return false;
            // The lookup's result replaces view, so the PromotePopup search below starts from
            // #StepIntro. That requires the popup to enclose #StepIntro, not sit beside it.
            view = CssEngine.FindParentById(view, @"StepIntro");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            // The 18px in the CSS body becomes the float 18f; the unit is dropped.
            view.Css.Font.Size = 18f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup #StepIntro ImageView")]
    [CssBody(@"width: 100%; background-position: center; height: 160px; margin-bottom: 10px;")]
    class PromotePopupStepIntroImageViewCssRule : CssRule
    {
        /// <summary>
        /// Only ancestry is checked here: a #StepIntro ancestor that is itself inside a
        /// PromotePopup.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, @"StepIntro");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            // height: 160px maps to Height 160, and width: 100% maps to a percentage length
            // through the Percent extension.
            view.Css.Height = 160;
            view.Css.Width = 100.Percent();
            view.Css.Margin.Bottom = 10;
            // background-position: center becomes the middle alignment of the background image.
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds bottom spacing to the step that also carries the "last" class, for example the final
    /// step in a PromotePopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step.last")]
    [CssBody(@"margin-bottom: 20px;")]
    class PromotePopupStepLastCssRule : CssRule
    {
        /// <summary>
        /// The view needs both "step" and "last" on itself; a view with only "step" gives false at
        /// the second test.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!HasClass(view, @"step")) return false;
            if (!HasClass(view, @"last")) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Only the bottom margin is set, so the other margin sides keep whatever earlier rules
        /// gave them.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres text for TextViews nested in any "step" element of a PromotePopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step TextView")]
    [CssBody(@"text-align: center;")]
    class PromotePopupStepTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // FindParentByCssClass looks up the ancestor chain for an element with the "step"
            // class. A view with no such ancestor is rejected before the popup is even searched.
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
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

    /// <summary>
    /// Colour, size, padding and centring for sub-titles inside popup steps; the ".then" rule below
    /// changes size and padding for some of them.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step .sub-title")]
    [CssBody(@"color: #52becc; font-size: 22px; padding: 10px; text-align: center; vertical-align: middle;")]
    class PromotePopupStepSubTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matching rests on the step and popup ancestors alone.
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 22f;
            // Padding(10) applies the single CSS value to all four sides.
            view.Css.Padding(10);
            view.Css.TextColor = new Color(@"#52becc");
            // Both text-align: center and vertical-align: middle map to Alignment.Middle, so the
            // two assignments write the same value.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// For sub-titles that also carry "then", this rule replaces the 22px size and 10px padding set
    /// by the general sub-title rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step .sub-title.then")]
    [CssBody(@"font-size: 26px; padding: 0;")]
    class PromotePopupStepSubTitleThenCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both classes must be on the view itself, and a step and a PromotePopup must enclose
            // it.
            if (!HasClass(view, @"sub-title")) return false;
            if (!HasClass(view, @"then")) return false;
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // 26f replaces the 22f the general sub-title rule writes to the same view.
            view.Css.Font.Size = 26f;
            // Padding(0) clears all four sides, removing the 10 on each side from the sub-title
            // rule.
            view.Css.Padding(0);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Bottom spacing for the #GenerateLink element within a popup step.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step #GenerateLink")]
    [CssBody(@"margin-bottom: 10px;")]
    class PromotePopupStepGenerateLinkCssRule : CssRule
    {
        /// <summary>
        /// The same step-then-popup ancestor chain as the other ".step" rules.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles #GeneratedLink inside a popup step as a bordered, rounded box with centred text.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step #GeneratedLink")]
    [CssBody(@"color: #F1B73C; border: 1px solid #C8C8C8; border-radius: 5px; font-size: 13px; margin: 5px 25px 10px 25px; height: 50px; vertical-align: middle; text-align: center;")]
    class PromotePopupStepGeneratedLinkCssRule : CssRule
    {
        /// <summary>
        /// Matching checks only that a "step" ancestor lies within a PromotePopup.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Font.Size = 13f;
            // The CSS shorthand "5px 25px 10px 25px" runs top, right, bottom, left. It becomes
            // named arguments: top 5, right 25, bottom 10, left 25.
            view.Css.Margin(top: 5, left: 25, bottom: 10, right: 25);
            view.Css.TextColor = new Color(@"#F1B73C");
            // "1px solid #C8C8C8" becomes a Border with width 1f and that colour; the solid style
            // has no separate setting here.
            view.Css.Border = new Border(1f, new Color(@"#C8C8C8"));
            view.Css.Border.Radius = 5f;
            // text-align and vertical-align both resolve to Alignment.Middle, hence the repeated
            // assignment.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Bottom margin for ".detail" elements under a popup step.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup .step .detail")]
    [CssBody(@"margin-bottom: 10px;")]
    class PromotePopupStepDetailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"step");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fixes the height of the #Step1 element of a PromotePopup at 300.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup #Step1")]
    [CssBody(@"height: 300px;")]
    class PromotePopupStep1CssRule : CssRule
    {
        /// <summary>
        /// Only the PromotePopup ancestor is looked for.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 300;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Image size and spacing under #Step2 of a PromotePopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"PromotePopup #Step2 ImageView")]
    [CssBody(@"height: 120px; margin: 20px 0; background-position: center;")]
    class PromotePopupStep2ImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search for the PromotePopup starts from the #Step2 ancestor, so the popup must
            // enclose that step.
            view = CssEngine.FindParentById(view, @"Step2");
            if (view is null) return false;
            view = CssEngine.FindParentByType<PromotePopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.Height = 120;
            // "20px 0" is the two-value shorthand: 20 on top and bottom, 0 on left and right.
            view.Css.Margin(vertical: 20, horizontal: 0);
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text colour for ".title" elements on the MyReferrals page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"MyReferrals .title")]
    [CssBody(@"color: #121212;")]
    class MyReferralsTitleCssRule : CssRule
    {
        /// <summary>
        /// FindParentByType returns null when no MyReferrals ancestor exists, and that gives false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyReferrals>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = new Color(@"#121212");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres the text of TextViews on the MyReferrals page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"MyReferrals TextView")]
    [CssBody(@"text-align: center; vertical-align: middle;")]
    class MyReferralsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyReferrals>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            // text-align: center and vertical-align: middle share the single Alignment.Middle
            // value.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colour, height and font size for #GeneratedLink on MyReferrals. This is a separate rule from
    /// the PromotePopup one with the same id.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"MyReferrals #GeneratedLink")]
    [CssBody(@"color: #52becc; height: 40px; font-size: 16px;")]
    class MyReferralsGeneratedLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyReferrals>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 40;
            view.Css.Font.Size = 16f;
            view.Css.TextColor = new Color(@"#52becc");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Spacing around the #Progress element on MyReferrals.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"MyReferrals #Progress")]
    [CssBody(@"margin-top: 5px; padding-top: 15px; padding-bottom: 10px;")]
    class MyReferralsProgressCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyReferrals>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Padding and margin are set per side, so the sides the CSS leaves out are not
            // changed.
            view.Css.Padding.Top = 15;
            view.Css.Padding.Bottom = 10;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Top and bottom margins for #ProgressTerms on MyReferrals.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"MyReferrals #ProgressTerms")]
    [CssBody(@"margin-top: 15px; margin-bottom: 20px;")]
    class MyReferralsProgressTermsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<MyReferrals>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 15;
            view.Css.Margin.Bottom = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Box layout for #Describe on FuturePro. FutureProDescribe_1CssRule below matches the same
    /// selector and sets colour, font and another margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FuturePro #Describe")]
    [CssBody(@"text-align: center; padding: 10px; border-radius: 8px; margin: 0 10px;")]
    class FutureProDescribeCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FuturePro>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(10);
            // "0 10px" means vertical 0 and horizontal 10. The _1 rule for this selector writes
            // vertical 10 and horizontal 0, so whichever Apply runs later decides the margin.
            view.Css.Margin(vertical: 0, horizontal: 10);
            view.Css.TextAlignment = Alignment.Middle;
            // Only the radius of the existing Border is changed; no border width or colour is set
            // here.
            view.Css.Border.Radius = 8f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same layout values as the #Describe rule, applied to ".disclaimer" elements on FuturePro.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FuturePro .disclaimer")]
    [CssBody(@"text-align: center; padding: 10px; border-radius: 8px; margin: 0 10px;")]
    class FutureProDisclaimerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FuturePro>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding(10);
            view.Css.Margin(vertical: 0, horizontal: 10);
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.Border.Radius = 8f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Second rule for FuturePro #Describe, adding white text and 16px type.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FuturePro #Describe")]
    [CssBody(@"color: white; margin: 10px 0; font-size: 16px;")]
    class FutureProDescribe_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FuturePro>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16f;
            // "10px 0" sets vertical 10 and horizontal 0, the reverse of the margin in
            // FutureProDescribeCssRule.
            view.Css.Margin(vertical: 10, horizontal: 0);
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Second rule for FuturePro .disclaimer, adding background, text colour and font size to the
    /// layout rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FuturePro .disclaimer")]
    [CssBody(@"font-size: 16px; background: #5DA3AF; color: #F1B73C;")]
    class FutureProDisclaimer_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FuturePro>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16f;
            // The CSS background shorthand holds only a colour, so it maps to BackgroundColor.
            view.Css.BackgroundColor = new Color(@"#5DA3AF");
            view.Css.TextColor = new Color(@"#F1B73C");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes ".top" elements on FuturePro to their content, with small padding.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FuturePro .top")]
    [CssBody(@"width: calc(""Content""); padding: 3px 8px;")]
    class FutureProTopCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FuturePro>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // calc("Content") becomes a width that follows the view's content.
            view.Css.Width = Length.AutoStartegy.Content;
            // "3px 8px" gives 3 on top and bottom and 8 on left and right.
            view.Css.Padding(vertical: 3, horizontal: 8);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Inner padding for the ".modal-panel-wrapper" element of a FutureProPopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FutureProPopup .modal-panel-wrapper")]
    [CssBody(@"padding: 25px;")]
    class FutureProPopupModalPanelWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FutureProPopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // A single 25 sets all four padding sides.
            view.Css.Padding(25);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White rounded background for the #Panel of a FutureProPopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FutureProPopup #Panel")]
    [CssBody(@"background: white; border-radius: 15px;")]
    class FutureProPopupPanelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FutureProPopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = Colors.White;
            // Radius 15f rounds the corners of the panel's existing Border.
            view.Css.Border.Radius = 15f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background colour for PrimaryButton controls inside a FutureProPopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FutureProPopup PrimaryButton")]
    [CssBody(@"background: #52becc;")]
    class FutureProPopupPrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FutureProPopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply works through the PrimaryButton type, while Matches tests only for a
            // FutureProPopup ancestor.
            var view = (PrimaryButton)untypedView;
            view.Css.BackgroundColor = new Color(@"#52becc");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Stacking order for #TopButtons within a FutureProPopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FutureProPopup #TopButtons")]
    [CssBody(@"z-index: 100;")]
    class FutureProPopupTopButtonsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<FutureProPopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // z-index 100 places the element above siblings with a lower ZIndex.
            view.Css.ZIndex = 100;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Spacing, height and image alignment for the ".close-button" under #Content of a
    /// FutureProPopup.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"FutureProPopup #Content .close-button")]
    [CssBody(@"margin: 18px; margin-bottom: 0; background-position: right; height: 26px;")]
    class FutureProPopupContentCloseButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The popup search starts from the #Content ancestor, so #Content must be inside the
            // FutureProPopup.
            view = CssEngine.FindParentById(view, @"Content");
            if (view is null) return false;
            view = CssEngine.FindParentByType<FutureProPopup>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 26;
            // Margin(18) sets all four sides to 18, and the next line then overrides the bottom.
            view.Css.Margin(18);
            // This must follow Margin(18), which would otherwise reset the bottom to 18. The final
            // margins are 18 on top, left and right and 0 at the bottom.
            view.Css.Margin.Bottom = 0;
            view.Css.BackgroundImageAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }
}
