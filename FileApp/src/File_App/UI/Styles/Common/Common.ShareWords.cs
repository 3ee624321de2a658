/*
 * Maps stylesheet selectors for the ShareWords page, the ShareWordSlide module and the
 * SelectCountryPopup page onto Zebble CssRule classes, one class per selector. Each class pairs an
 * ancestor test with a fixed set of style assignments. Matches walks up the view tree one selector
 * step at a time, reassigning view to each ancestor it finds so the next search starts above it,
 * and returns false at the first step that finds nothing. Apply writes the declarations shown in
 * the CssBody attribute onto view.Css and returns an already completed task, so nothing is
 * awaited. No class holds state.
 */
namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.Services;
    using System.Threading.Tasks;
    using Olive;

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "SelectCountryPopup .container #CountryListView .list-item #Content .primary")]
    [CssBody("vertical-align: middle; text-align: left; font-size: 12px; padding: 7px; font-family: \"Poppins-Light.otf#Poppins\"; margin: 0;")]
    class SelectCountryPopupContainerCountryListViewListItemContentPrimaryCssRule : CssRule
    {
        /// <summary>
        /// Reads the selector right to left: from the view it finds the nearest Content ancestor,
        /// then a list-item above that, then CountryListView, then container, then the
        /// SelectCountryPopup page. Each search starts from the ancestor the previous step found.
        /// Swapping two steps would therefore require the opposite nesting and change which views
        /// match.
        /// </summary>
        public override bool Matches(View view)
        {
            // Reassigning the parameter only changes the local copy of the reference; the caller's
            // view variable is unaffected.
            view = view.FindParentById("Content");
            // A missing ancestor ends the walk with false, so a null view is never passed to the
            // next lookup.
            if (view == null) return false;
            view = view.FindParentByCssClass("list-item");
            if (view == null) return false;
            view = view.FindParentById("CountryListView");
            if (view == null) return false;
            view = view.FindParentByCssClass("container");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Pages.SelectCountryPopup>();
            if (view == null) return false;
            // Reaching this line means all five ancestors were found in the required nesting
            // order.
            return true;
        }

        /// <summary>
        /// Writes each declaration directly onto view.Css and completes synchronously.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 12f;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            // Padding takes seven optional slots. Only the first is filled here, with the single
            // value from 'padding: 7px'.
            view.Css.Padding(7, null, null, null, null, null, null);
            // Uses the same slot pattern as padding: 'margin: 0' puts 0 in the first slot and
            // leaves the rest null.
            view.Css.Margin(0, null, null, null, null, null, null);
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:29", "SelectCountryPopup PrimaryButton")]
    [CssBody("width: 85%; margin-top: 40px;")]
    class SelectCountryPopupPrimaryButtonCssRule : CssRule
    {
        /// <summary>
        /// Only the SelectCountryPopup ancestor is checked here. The PrimaryButton part of the
        /// selector is not tested in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.SelectCountryPopup>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException if Apply is given a view that is not a
            // PrimaryButton, because Matches above tests only the ancestor and not the view's own
            // type.
            var view = (global::Zebble.PrimaryButton)untypedView;
            // 85.Percent() builds a length relative to the container rather than a fixed 85,
            // matching 'width: 85%'.
            view.Css.Width = 85.Percent();
            view.Css.Margin.Top = 40;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWords .Header")]
    [CssBody("margin-top: 20px;")]
    class ShareWordsHeaderCssRule : CssRule
    {
        /// <summary>
        /// A single step: any view under a ShareWords page passes. The view's own .Header class is
        /// not compared in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWords .Header .HeaderFirstText")]
    [CssBody("width: content; font-size: 24px;")]
    class ShareWordsHeaderHeaderFirstTextCssRule : CssRule
    {
        /// <summary>
        /// Two steps. The first finds the nearest Header ancestor, and the second looks for a
        /// ShareWords page above that Header. A view inside ShareWords but outside any Header
        /// therefore returns false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass("Header");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // 'width: content' becomes Length.AutoStrategy.Content, so the width follows the
            // content instead of a fixed number.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 24f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:30", "ShareWords .Header .HeaderSecondText")]
    [CssBody("width: content; font-size: 16px; margin-top: 15px; margin-bottom: 45px;")]
    class ShareWordsHeaderHeaderSecondTextCssRule : CssRule
    {
        /// <summary>
        /// Uses the same two-step walk as the HeaderFirstText rule; only the values in Apply
        /// differ.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByCssClass("Header");
            if (view == null) return false;
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 16f;
            // Top 15 and bottom 45 are set individually, so the left and right margins keep
            // whatever other rules gave them.
            view.Css.Margin.Top = 15;
            view.Css.Margin.Bottom = 45;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:30", "ShareWords #UploadButton")]
    [CssBody("font-family: \"Poppins-Medium.otf#Poppins\"; text-align: center; vertical-align: middle; border-radius: 16px; background: #32BDD2; width: calc(\"Content\"); height: 32px; padding: 0 15px; font-size: 12px; margin-right: 7px; margin-top: 12px;")]
    class ShareWordsUploadButtonCssRule : CssRule
    {
        /// <summary>
        /// Matches any view below a ShareWords page. The UploadButton id is not compared in this
        /// method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // A height of 32 with the BorderRadius of 16 set below makes the radius exactly half
            // the height.
            view.Css.Height = 32;
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Font.Size = 12f;
            // From 'padding: 0 15px', 15 goes to the second slot and 0 to the third. The CardStack
            // margin call uses the same order for '0 5px'.
            view.Css.Padding(null, 15, 0, null, null, null, null);
            view.Css.Margin.Right = 7;
            view.Css.Margin.Top = 12;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.BorderRadius = 16f;
            // The colour is passed as the hex string copied from CssBody.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWords .ShareButtonContainer")]
    [CssBody("margin-top: 50px;")]
    class ShareWordsShareButtonContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Top margin 50 here and 60 in the ShareWordSlide container rule live in separate
            // classes, so editing one leaves the other unchanged.
            view.Css.Margin.Top = 50;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWords #ShareButton")]
    [CssBody("width: 260px; margin-bottom: 21px; color: white;")]
    class ShareWordsShareButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Pages.ShareWords>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width, bottom margin and colour are identical to ShareWordSlideShareButtonCssRule.
            // The two classes differ only in the ancestor type Matches looks for.
            view.Css.Width = 260;
            view.Css.Margin.Bottom = 21;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.Services;
    using System.Threading.Tasks;
    using Olive;

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:31", "ShareWordSlide .CardStack")]
    [CssBody("margin: 0 5px;")]
    class ShareWordSlideCardStackCssRule : CssRule
    {
        /// <summary>
        /// Matches any view below a ShareWordSlide. That type is looked up under UI.Modules,
        /// whereas ShareWords is under UI.Pages.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // 'margin: 0 5px' puts 5 in the second slot and 0 in the third, following the slot
            // order used for padding.
            view.Css.Margin(null, 5, 0, null, null, null, null);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:31", "ShareWordSlide #WordImage")]
    [CssBody("width: 100%; height: 300px; font-weight: bold;")]
    class ShareWordSlideWordImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // A height of 300 is shared with BlackHighlight. FooterRow and FooterCanvas use
            // margin-top 250 plus height 50, which also totals 300.
            view.Css.Height = 300;
            view.Css.Width = 100.Percent();
            // 'font-weight: bold' is expressed as a boolean flag on the font.
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWordSlide #TitleTextView")]
    [CssBody("font-size: 30px; text-align: center; z-index: 1; color: white;")]
    class ShareWordSlideTitleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // ZIndex 1 places this text above TitleTextViewShadow, which uses ZIndex 0.
            view.Css.Font.Size = 30f;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.ZIndex = 1;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWordSlide #TitleTextViewShadow")]
    [CssBody("font-size: 30px; text-align: center; z-index: 0; margin-top: 1px; margin-bottom: 1px; color: black; opacity: 0.5;")]
    class ShareWordSlideTitleTextViewShadowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Keeps TitleTextView's font size of 30 and its alignment, but uses black text at half
        /// opacity with ZIndex 0. Its 1px top and bottom margins shift it relative to the white
        /// title drawn above it.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 30f;
            view.Css.Margin.Top = 1;
            view.Css.Margin.Bottom = 1;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.ZIndex = 0;
            view.Css.TextColor = Colors.Black;
            view.Css.Opacity = 0.5f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:32", "ShareWordSlide #PhoneticTextView")]
    [CssBody("color: white; text-align: center; font-size: 15px; z-index: 1; color: white;")]
    class ShareWordSlidePhoneticTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// White text at ZIndex 1 pairs with the PhoneticTextViewShadow rule, which draws at ZIndex
        /// 0.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 15f;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.ZIndex = 1;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:32", "ShareWordSlide #PhoneticTextViewShadow")]
    [CssBody("color: black; text-align: center; margin-left: 1px; font-size: 15px; z-index: 0; opacity: 0.5;")]
    class ShareWordSlidePhoneticTextViewShadowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 15f;
            // For the phonetic shadow, the only position change is a 1px left margin. The title
            // shadow instead uses 1px top and bottom margins.
            view.Css.Margin.Left = 1;
            view.Css.TextColor = Colors.Black;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.ZIndex = 0;
            view.Css.Opacity = 0.5f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWordSlide #DescriptionTextView")]
    [CssBody("text-align: center; font-size: 15px; margin-top: 20px; margin-left: 20px; margin-right: 25px; z-index: 1; color: white;")]
    class ShareWordSlideDescriptionTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Margins here are top 20, left 20 and right 25. The shadow rule below uses 21, 21 and
            // 25, which is one unit more on top and left with the same right margin.
            view.Css.Font.Size = 15f;
            view.Css.Margin.Top = 20;
            view.Css.Margin.Left = 20;
            view.Css.Margin.Right = 25;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.ZIndex = 1;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWordSlide #DescriptionTextViewShadow")]
    [CssBody("text-align: center; font-size: 15px; margin-top: 21px; margin-left: 21px; margin-right: 25px; color: black; z-index: 0; opacity: 0.5;")]
    class ShareWordSlideDescriptionTextViewShadowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Keeps the description's size and alignment but is black at 0.5 opacity on ZIndex 0,
            // so the white description at ZIndex 1 sits over it.
            view.Css.Font.Size = 15f;
            view.Css.Margin.Top = 21;
            view.Css.Margin.Left = 21;
            view.Css.Margin.Right = 25;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = Colors.Black;
            view.Css.ZIndex = 0;
            view.Css.Opacity = 0.5f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:33", "ShareWordSlide .ShareButtonContainer")]
    [CssBody("margin-top: 60px;")]
    class ShareWordSlideShareButtonContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Top margin 60 applies only to a ShareButtonContainer under ShareWordSlide.
            view.Css.Margin.Top = 60;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:33", "ShareWordSlide #ShareButton")]
    [CssBody("width: 260px; margin-bottom: 21px; color: white;")]
    class ShareWordSlideShareButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 260;
            view.Css.Margin.Bottom = 21;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWordSlide #BlackHighlight")]
    [CssBody("background-color: black; opacity: 0.3; width: 100%; height: 300px;")]
    class ShareWordSlideBlackHighlightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // A black layer at opacity 0.3 covers the full width and the same 300 height as
            // WordImage.
            view.Css.Height = 300;
            view.Css.Width = 100.Percent();
            view.Css.BackgroundColor = Colors.Black;
            view.Css.Opacity = 0.3f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWordSlide #TitleStack")]
    [CssBody("text-align: center; margin-top: 50px;")]
    class ShareWordSlideTitleStackCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // 'text-align: center' maps to Alignment.Middle, as in the other centred rules.
            view.Css.Margin.Top = 50;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:34", "ShareWordSlide #FooterRow")]
    [CssBody("position: absolute; left: 0px; margin-top: 250px; padding-top: 0px; height: 50px;")]
    class ShareWordSlideFooterRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Padding.Top = 0;
            view.Css.Margin.Top = 250;
            // Absolute = true and X = 0 together carry 'position: absolute; left: 0px'.
            view.Css.Absolute = true;
            view.Css.X = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:34", "ShareWordSlide #FooterCanvas")]
    [CssBody("position: absolute; left: 0px; margin-top: 250px; padding-top: 10px; height: 50px; background-color: black;")]
    class ShareWordSlideFooterCanvasCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Same box as FooterRow (height 50, margin-top 250, X 0), but with 10 top padding
            // instead of 0 and a black background.
            view.Css.Height = 50;
            view.Css.Padding.Top = 10;
            view.Css.Margin.Top = 250;
            view.Css.Absolute = true;
            view.Css.X = 0;
            view.Css.BackgroundColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:34", "ShareWordSlide #ProfileImage")]
    [CssBody("width: 45px; height: 45px; border-radius: 75px; margin-top: 3px; margin-left: 10px;")]
    class ShareWordSlideProfileImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // 45 by 45 with a BorderRadius of 75, which is larger than the 22.5 half-side.
            view.Css.Height = 45;
            view.Css.Width = 45;
            view.Css.Margin.Top = 3;
            view.Css.Margin.Left = 10;
            view.Css.BorderRadius = 75f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ShareWordSlide #FooterTitleTextView")]
    [CssBody("font-size: 14px; color: aquamarine; height: 20px; margin-top: 7px; margin-left: 10px;")]
    class ShareWordSlideFooterTitleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 20;
            view.Css.Font.Size = 14f;
            view.Css.Margin.Top = 7;
            view.Css.Margin.Left = 10;
            // Aquamarine comes from the named Colors value rather than a hex string.
            view.Css.TextColor = Colors.Aquamarine;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// NOTE: Auto-Generated!
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "ShareWordSlide #FooterDescriptionTextView")]
    [CssBody("color: white; font-size: 11px; font-weight: lighter; height: 20px; margin-left: 10px; margin-top: -3px;")]
    class ShareWordSlideFooterDescriptionTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<global::UI.Modules.ShareWordSlide>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 20;
            view.Css.Font.Size = 11f;
            // 'font-weight: lighter' is represented only by switching Bold off.
            view.Css.Font.Bold = false;
            view.Css.Margin.Left = 10;
            // A negative top margin of -3 reduces the gap above this line by 3 rather than adding
            // space.
            view.Css.Margin.Top = -3;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}
