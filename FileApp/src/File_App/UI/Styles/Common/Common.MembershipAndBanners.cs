/*
 * Styles views on the Membership page and inside banners by turning each selector into a CssRule
 * subclass. Matches decides from a view's type, Id, pseudo state or ancestors whether the rule
 * applies, and Apply writes the matching values onto view.Css. The rules share no state, and each
 * Apply sets fields only on the view it receives. Membership rules look for an ancestor with Id
 * "Includer" and then need a Membership page above it, while banner rules need only a Banner,
 * NotificationBanner or ShareBanner ancestor. The CssBody attribute on a class holds the
 * declarations that its Apply sets in code.
 */
using Zebble;
using Zebble.Services;
using Olive;
using System;
using System.Threading.Tasks;
using UI;
using UI.Modules;
using UI.Pages;
using NotificationBanner = UI.Modules.NotificationBanner;
using static Zebble.BorderRadius;
using static Zebble.Colors;
using static Zebble.Font;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Hides upgrade buttons found anywhere under a Membership page by zeroing their width and
    /// opacity and marking them ignored.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:38", "Membership UpgradeButton"), CssBody("display: none; opacity: 0; width: 0px;")]
    class MembershipUpgradeButtonCssRule : CssRule
    {
        /// <summary>
        /// Matches checks ancestry only: it returns true whenever some parent of the view is a
        /// Membership page, without testing the view's own type.
        /// </summary>
        public override bool Matches(View view)
        {
            var parent = view.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        /// <summary>
        /// Apply is async because IgnoredAsync returns a task. Width is zeroed first, the view is
        /// then marked ignored, and opacity is set to 0 only after that call completes.
        /// </summary>
        public override async Task Apply(View untypedView)
        {
            // Apply needs an UpgradeButton here; a view of any other type makes this cast throw
            // InvalidCastException.
            var view = (UpgradeButton)untypedView;
            view.Css.Width =0;
            await view.Css.IgnoredAsync(true);
            view.Css.Opacity =0;
        }
    }
    /// <summary>
    /// Styles the Includer container on the Membership page with a transparent background, 3-unit
    /// rounded corners, 5 of bottom margin and 20 of bottom padding.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:39", "Membership #Includer"), CssBody("background-color: transparent; border-radius: 3px; margin-bottom: 5px; padding-bottom: 20px;")]
    class MembershipIncluderCssRule : CssRule
    {
        /// <summary>
        /// Matches returns true for any view below a Membership page and does not compare the
        /// view's own Id with "Includer".
        /// </summary>
        public override bool Matches(View view)
        {
            var parent = view.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Padding.Bottom = 20;
            view.Css.Margin.Bottom = 5;
            view.Css.BackgroundColor = Transparent;
            view.Css.BorderRadius = 3;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Turns the header inside an Includer into a full-width, centred, white 15-size caption with
    /// 15 of padding above and below.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:40", "Membership #Includer .header"), CssBody("width: 100%; text-align: center; padding-top: 15px; padding-bottom: 15px; font-size: 15px; color: #FFFFFF;")]
    class MembershipIncluderHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // This is a two-step ancestry test. It first finds an ancestor with Id "Includer",
            // then requires that ancestor to sit inside a Membership page. A view under a
            // Membership page but outside every Includer is rejected at the first step.
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // 100.Percent() makes the width relative to the parent, so the header spans the whole
            // Includer.
            view.Css.Width =100.Percent();
            view.Css.Font.Size =15;
            view.Css.Padding.Top =15;
            view.Css.Padding.Bottom =15;
            view.Css.TextAlignment =Alignment.Middle;
            // The string cast parses a hex colour, and "#FFFFFF" is white.
            view.Css.TextColor =(Color)"#FFFFFF";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives the header of a pro Includer the dark purple background "#641C93".
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:41", "Membership #Includer.pro .header"),CssBodyAttribute( "background-color: #641C93;")]
    class MembershipIncluderProHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The loop walks up the parents by hand because the ancestor must match on both Id and
            // class. An Includer without the "pro" class is skipped, and the search keeps
            // climbing.
            var parentById = default(View);
            var parent0 = view.parent;
            while (true)
            {
                // Reaching a null parent without a match means the view is not inside a pro
                // Includer, so the rule does not apply.
                if (parent0 == null) return false;
                // Take the chain header → Includer (class "standard") → Includer (class "pro") →
                // Membership. The first Includer fails the class test, the second matches and ends
                // the loop, and the Membership check then passes.
                if (parent0.Id == "Includer" && HasClass(parent0, "pro"))
                {
                    parentById = parent0;
                    break;
                }
                parent0 = parent0.parent;
            }
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor =(Color)"#641C93";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives the header of a standard Includer the lighter purple background "#8349A9".
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:42", "Membership #Includer.standard .header"),CssBodyAttribute( "background-color: #8349A9;")]
    class MembershipIncluderStandardHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = default(View);
            var parent0 = view.parent;
            while (true)
            {
                if (parent0 == null) return false;
                // This is the same upward walk as in the pro rule, keyed on the "standard" class
                // instead. An Includer carrying neither class never matches here.
                if (parent0.Id == "Includer" && HasClass(parent0, "standard"))
                {
                    parentById = parent0;
                    break;
                }
                parent0 = parent0.parent;
            }
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // "#8349A9" is also the border colour that the buy-button :active rule below applies.
            view.Css.BackgroundColor =(Color)"#8349A9";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Shows the first-week note as centred 12-size text with 15 of margin on every side at 80%
    /// opacity.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:43", "Membership #Includer #FirstWeek"), CssBody("text-align: center; margin: 15px; font-size: 12px; opacity: 0.8;")]
    class MembershipIncluderFirstWeekCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size =12;
            // The Margin slots follow the CssBody shorthand: first all sides, second horizontal,
            // third vertical, then top, right, bottom and left. Here 15 in the first slot sets all
            // four sides.
            view.Css.Margin(15, null, null, null, null, null, null);
            view.Css.TextAlignment =Alignment.Middle;
            // 0.8F leaves the note at 80% opacity.
            view.Css.Opacity =0.8F;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Draws each buy button inside an Includer as a white card with a 10-unit radius, a 4-wide
    /// transparent border and spacing around it.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:44", "Membership #Includer MembershipBuyButton"),CssBodyAttribute( "background-color: #fff; margin: 5px 20px; border: 4px solid transparent; border-radius: 10px;")]
    class MembershipIncluderMembershipBuyButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = (MembershipBuyButton)untypedView;
            // "margin: 5px 20px" fills the horizontal and vertical slots, giving left and right 20
            // and top and bottom 5.
            view.Css.Margin(null, 20, 5, null, null, null, null);
            view.Css.BackgroundColor =(Color)"#fff";
            // The border is 4 wide but transparent. The :active rule below changes only its
            // colour, so pressing the button shows a coloured outline at the same width.
            view.Css.Border =new Border(4, Colors.Transparent);
            view.Css.BorderRadius =10;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Recolours the border of a pressed buy button inside an Includer on the Membership page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:45", "Membership #Includer MembershipBuyButton:active"), CssBody("border-color: #8349A9;")]
    class MembershipIncluderMembershipBuyButtonActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The cheap checks run first. The view must be a MembershipBuyButton whose
            // PseudoCssState contains "active" as a whole, case-sensitive word, so states such as
            // "inactive" or "Active" do not match. Only then are the ancestors searched.
            if (!(view is MembershipBuyButton) || !view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) return false;
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        /// <summary>
        /// Apply changes only Border.Color and keeps whatever width the border already has, which
        /// is 4 under the non-active buy-button rule above.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            ((MembershipBuyButton)untypedView).Css.Border.Color =(Color)"#8349A9";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Sets the Includer footnote to centred white 16-size text, sized to its content, with 10, 3,
    /// 5 and 3 of margin.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:46", "Membership #Includer .footnote"), CssBody("margin: 10px 3px 5px 3px; font-size: 16px; text-align: center; color: #FFFFFF; width: calc(\"content\");")]
    class MembershipIncluderFootnoteCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Length.AutoStrategy.Content sizes the width from the text, corresponding to
            // calc("content") in CssBody.
            view.Css.Width =Length.AutoStrategy.Content;
            view.Css.Font.Size =16;
            // The four trailing slots are top, right, bottom and left, giving 10, 3, 5 and 3 as
            // written in "margin: 10px 3px 5px 3px".
            view.Css.Margin(null, null, null, 10, 3, 5, 3);
            view.Css.TextAlignment =Alignment.Middle;
            view.Css.TextColor =(Color)"#FFFFFF";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Draws the left divider line inside an Includer.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Membership #Includer .leftline"), CssBody("height: 1px; background-color: #641C93; margin-top: 17px;")]
    class MembershipIncluderLeftlineCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // A height of 1 with a "#641C93" background turns an empty view into a thin line, the
            // same colour as the pro header. The 17 of top margin drops it down beside the
            // neighbouring text.
            view.Css.Height =1;
            view.Css.Margin.Top =17;
            view.Css.BackgroundColor =(Color)"#641C93";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Draws the right divider line with exactly the same height, margin and colour as the left
    /// one.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "Membership #Includer .rightline"), CssBody("height: 1px; background-color: #641C93; margin-top: 17px;")]
    class MembershipIncluderRightlineCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height =1;
            view.Css.Margin.Top =17;
            view.Css.BackgroundColor =(Color)"#641C93";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Makes a footnote row 90% of its parent's width, with 8 of top margin.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:49", "Membership #Includer .footnote-row"), CssBody("width: 90%; margin-top: 8px;")]
    class MembershipIncluderFootnoteRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentById("Includer");
            if (parentById == null) return false;
            var parent = parentById.FindParentByType<global::UI.Pages.Membership>();
            if (parent == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Width =90.Percent();
            view.Css.Margin.Top =8;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives every Banner 15 of margin all round and padding of 7 vertically, 2 on the left and 20
    /// on the right.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:49", "Banner"), CssBody("margin: 15px; padding: 7px 2px; padding-right: 20px;")]
    class BannerCssRule : CssRule
    {
        /// <summary>
        /// Matches returns true for every view it is given, and Apply below casts that view to
        /// Banner.
        /// </summary>
        public override bool Matches(View view) => true;
        public override Task Apply(View untypedView)
        {
            var view = (Banner)untypedView;
            // Padding uses the same slot order as Margin, so "padding: 7px 2px" puts 2 in the
            // horizontal slot and 7 in the vertical slot.
            view.Css.Padding(null, 2, 7, null, null, null, null);
            // Padding.Right then replaces the 2 on the right side with 20. This follows the
            // shorthand call, just as padding-right follows padding in CssBody, where a later
            // longhand overrides the shorthand.
            view.Css.Padding.Right =20;
            view.Css.Margin(15, null, null, null, null, null, null);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Shows the banner's icon as a 30 by 30 info image with 5 of space on its right.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:49", "Banner ImageView"), CssBody("background-image: url(\"Images/Icons/black/info2.png\"); width: 30px; height: 30px; margin-right: 5px;")]
    class BannerImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches needs only a Banner somewhere above the view, while Apply casts it to
            // ImageView.
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.Height =30;
            view.Css.Width =30;
            view.Css.Margin.Right =5;
            // BackgroundImagePath names the info icon asset, and the 30 by 30 size set above gives
            // it its box.
            view.Css.BackgroundImagePath = "Images/Icons/black/info2.png";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Colours all text inside a Banner with the dark purple "#3A1251".
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:49", "Banner TextView"), CssBody("color: #3A1251;")]
    class BannerTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((TextView)untypedView).Css.TextColor =(Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the banner title as 13-size text with 5 of right padding and 8 of top padding.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:49", "Banner TextView#TitleText"), CssBody("font-size: 13px; padding-right: 5px; padding-top: 8px;")]
    class BannerTextViewTitleTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Type and Id are tested before the ancestor search, so only a TextView with Id
            // "TitleText" under a Banner matches.
            if (!(view is TextView) || view.Id != "TitleText") return false;
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size =13;
            view.Css.Padding.Right =5;
            view.Css.Padding.Top =8;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the banner body as 12-size text in the light Poppins face.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Banner TextView#BodyText"),CssBody( "font-size: 12px; font-family: \"Poppins-Light.otf#Poppins\";")]
    class BannerTextViewBodyTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // As with the title, a TextView must carry Id "BodyText" before its Banner ancestor is
            // looked up.
            if (!(view is TextView) || view.Id != "BodyText") return false;
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size =12;
            // Font.Name keeps the "file#family" form from CssBody, which is the font file and the
            // family name joined by '#'.
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Makes the banner's dismiss button 22 wide, flush with the right edge, and shows the x icon.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "Banner #DismissButton"), CssBody("width: 22px; margin-right: 0; background-image: url(\"Images/Icons/black/x2.png\");")]
    class BannerDismissButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches checks only for a Banner ancestor and does not compare the view's Id with
            // "DismissButton".
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Width =22;
            view.Css.Margin.Right =0;
            view.Css.BackgroundImagePath = "Images/Icons/black/x2.png";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Sizes the banner's action button to 250 by 30 with a 15-unit radius and 3 of padding, and
    /// places it near the horizontal centre.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:51", "Banner #ActionButton"), CssBody("width: 250px; margin-left: calc(\"view.Parent.Width , view.Width , (pw,w) => (pw-w)/2 - 10\"); border-radius: 15px; font-size: 12px; margin-top: 0; padding: 3px; height: 30px;")]
    class BannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<Banner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height =30;
            view.Css.Width =250;
            view.Css.Font.Size =12;
            view.Css.Padding(3, null, null, null, null, null, null);
            // Margin.Left is built from the parent's width and the button's width through the
            // lambda. It centres the button and then shifts it 10 to the left. For a parent 350
            // wide, (350 - 250) / 2 - 10 = 40. view.Parent can be read here because Matches
            // already found a Banner ancestor.
            view.Css.Margin.Left = new Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, w) => (pw - w)/2 - 10);
            view.Css.Margin.Top =0;
            view.Css.BorderRadius =15;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives every NotificationBanner a pale purple background and a "#AE24F6" border that is
    /// thicker on the left.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:51", "NotificationBanner"), CssBody("background-color: #F7E9FE; border: #AE24F6 1px 1px 1px 6px;")]
    class NotificationBannerCssRule : CssRule
    {
        /// <summary>
        /// Matches accepts any view, and Apply below casts it to NotificationBanner.
        /// </summary>
        public override bool Matches(View view) => true;
        public override Task Apply(View untypedView)
        {
            var view = (NotificationBanner)untypedView;
            view.Css.BackgroundColor =(Color)"#F7E9FE";
            // The border widths are set per side: 1 on the top, right and bottom, and 6 on the
            // left. This forms an accent bar along the left edge.
            view.Css.Border =new Border { Top = 1, Right = 1, Bottom = 1, Left = 6, Color = (Color)"#AE24F6" };
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives ShareBanner the same background and left-accented border as NotificationBanner.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:51", "ShareBanner"), CssBody("background-color: #F7E9FE; border: #AE24F6 1px 1px 1px 6px;")]
    class ShareBannerCssRule : CssRule
    {
        public override bool Matches(View view) => true;
        public override Task Apply(View untypedView)
        {
            var view = (ShareBanner)untypedView;
            view.Css.BackgroundColor =(Color)"#F7E9FE";
            view.Css.Border =new Border { Top = 1, Right = 1, Bottom = 1, Left = 6, Color = (Color)"#AE24F6" };
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Colours every text view inside a NotificationBanner "#3A1251", the same as banner text.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "NotificationBanner TextView"), CssBody("color: #3A1251;")]
    class NotificationBannerTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<NotificationBanner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((TextView)untypedView).Css.TextColor =(Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Colours every text view inside a ShareBanner "#3A1251".
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "ShareBanner TextView"), CssBody("color: #3A1251;")]
    class ShareBannerTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<ShareBanner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((TextView)untypedView).Css.TextColor =(Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Paints the action button of a NotificationBanner "#AE24F6", matching the border accent, with
    /// white text.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "NotificationBanner #ActionButton"), CssBody("background-color: #AE24F6; color: white;")]
    class NotificationBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<NotificationBanner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor =(Color)"#AE24F6";
            view.Css.TextColor =Colors.White;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives the ShareBanner action button the same purple fill and white text.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "ShareBanner #ActionButton"), CssBody("background-color: #AE24F6; color: white;")]
    class ShareBannerActionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<ShareBanner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor =(Color)"#AE24F6";
            view.Css.TextColor =Colors.White;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pads the body text of a NotificationBanner more on the sides than above and below.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "NotificationBanner #BodyText"), CssBody("padding: 2px 7px;")]
    class NotificationBannerBodyTextCssRule : CssRule
    {
        /// <summary>
        /// Matches checks only for a NotificationBanner ancestor and does not test the view's Id.
        /// </summary>
        public override bool Matches(View view)
        {
            var parentById = view.FindParentByType<NotificationBanner>();
            if (parentById == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // "padding: 2px 7px" fills the horizontal slot with 7 and the vertical slot with 2, so
            // there is 7 on the left and right and 2 on the top and bottom.
            view.Css.Padding(null, 7, 2, null, null, null, null);
            return Task.CompletedTask;
        }
    }

}
